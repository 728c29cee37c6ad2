namespace JALBELIO
{
    /// <summary>Pick list of the bei7 table (see bei4).</summary>
    public class bei7 : bei4
    {
        public bei7(string canshu)
            : base(canshu, "bei7", "bei7name", Form1denglu.main.bei7name)
        {
        }
    }
}
