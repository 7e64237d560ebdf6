/*
 * Fills a list of already created attachment mail displayers from a parallel list of mail data,
 * pairing the two by index. For each pair it chooses a MailAbstractFactory subclass from the
 * mail's templateType and calls Init on it. Init loads the item and mail type, then sets the
 * displayer's shared and type-specific UI. When the loop ends, completion is reported through the
 * callback.
 */
using System;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;

namespace Assets.Script.Application.Controller.Mail
{
    public class AttachmentMailController
    {
        private List<AttachmentMailDisplayer> DisplayerList;

        public AttachmentMailController(List<AttachmentMailDisplayer> objlist)
        {
            DisplayerList = objlist;
        }

        public void SetUIDispalyer(List<AttachmentMail> attachmentmails, System.Action<bool> onfinish)
        {
            // The displayer count drives the loop, so attachmentmails must hold at least that many
            // entries. A null mail entry leaves its displayer untouched.
            for (int i = 0; i < DisplayerList.Count; i++)
            {
                if (attachmentmails[i] == null)
                    continue;

                SetAttachmentMailUI(DisplayerList[i], attachmentmails[i]);
            }

            // onfinish is called with true before the method returns, so callers see completion
            // synchronously.
            onfinish(true); //所有物件都Set完才算Finish
        }

        /// <summary>
        /// Maps an item ID to an icon sprite name. Coin, e-money, super like and voltage map to
        /// mail_001 through mail_004, and every other ID maps to mail_005.
        /// </summary>
        private string FindItemSprite(Item item)
        {
            if (item.itemID == (int)ItemType.COIN)
            {
                return "mail_001";
            }
            else if (item.itemID == (int)ItemType.EMONEY)
            {
                return "mail_002";
            }
            else if (item.itemID == (int)ItemType.SUPERLIKE)
            {
                return "mail_003";
            }
            else if (item.itemID == (int)ItemType.VOLTAGE) //體力
            {
                return "mail_004";
            }
            else
            {
                return "mail_005";
            }
        }

        void SetAttachmentMailUI(AttachmentMailDisplayer mailUI, AttachmentMail mailData)
        {
            MailAbstractFactory mailAbF = null;
            // The four text and HTML5 templates share MailTypeFactory. Server-title, item and
            // friend templates each get their own factory, and any unlisted templateType falls
            // back to ItemFactory.
            switch (mailData.templateType)
            {
                case (int)MailTypeIDDefine.CONTENT_TEXT_PRESENT:
                    mailAbF = new MailTypeFactory(mailUI, mailData);
                    break;

                case (int)MailTypeIDDefine.CONTENT_TITLE_TEXT_PRESENT:
                    mailAbF = new MailTypeFactory(mailUI, mailData);
                    break;

                case (int)MailTypeIDDefine.CONTENT_TEXT_PRESENT_3DIAMOND:
                    mailAbF = new MailTypeFactory(mailUI, mailData);
                    break;

                case (int)MailTypeIDDefine.CONTENT_HTML5:
                    mailAbF = new MailTypeFactory(mailUI, mailData);
                    break;

                case (int)MailTypeIDDefine.CONTENT_TITLE_SERVER:
                    mailAbF = new ServerTitleFactory(mailUI, mailData);
                    break;

                case (int)MailTypeIDDefine.CONTENT_ITEM:
                    mailAbF = new ItemFactory(mailUI, mailData);
                    break;

                case (int)MailTypeIDDefine.CONTENT_TITLE_FRIEND:
                    mailAbF = new FriendFactory(mailUI, mailData);
                    break;

                default:
                    mailAbF = new ItemFactory(mailUI, mailData);
                    break;
            }

            if (mailAbF != null)
            {
                mailAbF.Init();
            }
        }

    

    }
}
