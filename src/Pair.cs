namespace iTunesFastForward
{
    /// <summary>
    /// An old value and the new value that replaces it.
    /// </summary>
    public class Pair<T1, T2>
    {
        public Pair(T1 old, T2 @new)
        {
            Old = old;
            New = @new;
        }

        public T1 Old { get; private set; }
        public T2 New { get; private set; }
    }
}
