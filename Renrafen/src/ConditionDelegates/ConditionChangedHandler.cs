namespace ConditionDelegates
{
    internal delegate void ConditionChangedHandler(Conditions2.ConditionItem conditon);
}
