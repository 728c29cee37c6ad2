namespace JALBELIO
{
    /// <summary>Pick list of the bei6 table (see bei4).</summary>
    public class bei6 : bei4
    {
        public bei6(string canshu)
            : base(canshu, "bei6", "bei6name", Form1denglu.main.bei6name)
        {
        }
    }
}
