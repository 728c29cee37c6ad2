namespace JALBELIO
{
    /// <summary>The snapshots of one record on a site with one or two cameras.</summary>
    public class Zhuapaiyilu : zhuapai
    {
        public Zhuapaiyilu(string laiyuan, string liushuihao) : base(laiyuan, liushuihao)
        {
            lushu = 2;
            ClientSize = new System.Drawing.Size(630, 500);
        }
    }
}
