namespace JALBELIO
{
    /// <summary>
    /// Playback from a Dahua recorder. The Dahua SDK is not part of this build, so no recorder is
    /// reached and the window says so.
    /// </summary>
    public class LuxianghuifangDh : Luxianghuifanghk
    {
        public LuxianghuifangDh(string maokaishi, string pikaishi, string maojieshu, string pijieshu, string laiyuan, string beizhu1, string beizhu2)
            : base(maokaishi, pikaishi, maojieshu, pijieshu, laiyuan, beizhu1, beizhu2)
        {
        }

        protected override int denglu()
        {
            return -1;
        }
    }
}
