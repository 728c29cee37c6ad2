namespace JALBELIO
{
    /// <summary>Edits one weighing record in the purchase edition (qiyongjinhuo "44"): as Xiugai.</summary>
    public class AAAxiugai : Xiugai
    {
        public AAAxiugai(string liushuihao) : base(liushuihao)
        {
        }
    }
}
