namespace JALBELIO
{
    /// <summary>
    /// The bei5 list of the editions with priced bei5 entries (bei5jin of two characters). Slots:
    /// 0 name, 1 buy price, 2 sell price, 3 buy cap (fengding), 4 sell cap (fengding2),
    /// 5 maijinpizhong, 6 teshudanjia1, 7 maichupizhong, 8 teshudanjia2. bei5 has no price
    /// columns of its own: the two prices are kept in its spare leibie and jinchuleibie columns.
    /// </summary>
    public class bei555 : bei5
    {
        public bei555(string canshu)
            : base(canshu)
        {
        }

        protected override string chaxun()
        {
            return "select name,zhujifu,leibie,jinchuleibie,fengding,fengding2,maijinpizhong,teshudanjia1,maichupizhong,teshudanjia2 from bei5 order by ID";
        }

        protected override void tianjieguo()
        {
            base.tianjieguo();
            for (int i = 1; i <= 8; i++)
            {
                selectText[i] = xuanzhong[i + 1].ToString().Trim();
            }
        }
    }
}
