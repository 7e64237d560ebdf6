// Stand-in of Spine's runtime skeleton (Spine.Skeleton, Slot, SlotData, Attachment): with no skeleton data to read,
// every slot asked for exists (made on first use) and keeps the attachment it is given, by name.
using System.Collections.Generic;

namespace Spine
{
	public class Skeleton
	{
		readonly List<Slot> slots = new List<Slot>();

		public List<Slot> Slots { get { return slots; } }

		public Slot FindSlot(string slotName)
		{
			foreach (Slot slot in slots)
				if (slot.Data.Name == slotName) return slot;
			Slot added = new Slot(new SlotData(slotName));
			slots.Add(added);
			return added;
		}

		// A null attachment name takes the slot's attachment off.
		public void SetAttachment(string slotName, string attachmentName)
		{
			FindSlot(slotName).Attachment = attachmentName == null ? null : new Attachment(attachmentName);
		}
	}

	public class Slot
	{
		public Slot(SlotData data)
		{
			Data = data;
		}

		public SlotData Data { get; private set; }
		public Attachment Attachment { get; set; }
	}

	public class SlotData
	{
		public SlotData(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public class Attachment
	{
		public Attachment(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}
}
