namespace ConditionDelegates
{
    internal delegate void ConditionChangedHandler(ConditionItems.ConditionItem conditon);
}
