namespace WELLAVIO.Mgr
{
    /// <summary>
    /// The moments in a broken line's life that BrokenLineAnimEvent is chosen by.
    /// </summary>
    public enum BrokenLineType
    {
    }
}
