/*
 * Extends the unplayed calendar mission view with a score sprite, a dressed model and a model
 * background; the background is loaded through AssetBundleService by name and applied when its
 * callback runs.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 月曆任務頁(已遊玩): 未遊玩的內容加上評分與當時的穿搭(同 OutfitBoxDisplayer)
/// </summary>
public class CalendarPlayedUI : CalendarUnPlayUI {
    public UISprite scoreSprite;
    public ModelDressUI model;
    public UITexture modelBackground;

    public void SetScoreImage(string spriteName) {
        scoreSprite.spriteName = spriteName;
    }

    public void SetModelDressing(List<int> clothID) {
        model.dressingController.OutsideDataCloth(clothID);
    }

    public void SetModelBackground(string name) {
        // The texture is set only when the bundle callback fires, so the old background stays
        // until then.
        AssetBundleService.Load(name, tool => { modelBackground.mainTexture = tool.Background; }, true);
    }
}
