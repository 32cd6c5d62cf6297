/*
 * Rule path that tests whether an item is held, storing the item as an index into the static Items
 * list shared by every instance. Only ItemIndex is serialized, and the Item property resolves it
 * through that list, so Items must be filled before Item is read, including by the copy
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace BraneTec
{
    [Serializable]
    public class RulePath_ItemPosession : RulePath
    {
        public static List<UserItem> Items;
        int Item_Index;
        protected bool _HasItem;

        public int ItemIndex { get => Item_Index; set => Item_Index = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public UserItem Item { get => Items[ItemIndex]; set => Item_Index = value.ItemIndex; }

        public bool HasItem { get => _HasItem; set => _HasItem = value; }

        private void Initialize(string _Display, int _Item_Index, bool IsInPossession, int _PathCorrect, int _PathFailed, int _Index)
        {
            Display = _Display;
            ItemIndex = _Item_Index;
            HasItem = IsInPossession;
            CorrectDestination = _PathCorrect;
            FailedDestination = _PathFailed;
            index = _Index;
        }

        public RulePath_ItemPosession(string _Display, UserItem _Item, bool IsInPossession, int _PathCorrect, int _PathFailed, int _Index)
        {
            Initialize(_Display, _Item.ItemIndex, IsInPossession, _PathCorrect, _PathFailed, _Index);
        }

        public RulePath_ItemPosession(string _Display, UserItem _Item, bool IsInPossession, int _PathCorrect, int _Index)
        {
            // Without a failed destination given, FailedDestination is left at 0.
            Initialize(_Display, _Item.ItemIndex, IsInPossession, _PathCorrect, 0, _Index);
        }

        public RulePath_ItemPosession(RulePath_ItemPosession ItemRulePath, int _Index)
        {
            Initialize(ItemRulePath.Display,
            ItemRulePath.Item.ItemIndex,
            ItemRulePath.HasItem,
            ItemRulePath.CorrectDestination,
            ItemRulePath.FailedDestination,
            _Index);

            HideWhenRuleFailed = ItemRulePath.HideWhenRuleFailed;

        }

        public RulePath_ItemPosession()
        {
            // Index -1 means no item is chosen yet; reading Item in this state throws.
            Initialize(string.Empty, -1, true, 0, 0, -1);
        }

        public override string StringDisplay
        {
            get
            {
                return Display + " = " + DestinationDisplayString(CorrectDestination) + " : " + DestinationDisplayString(FailedDestination);
            }
        }
    }
}
