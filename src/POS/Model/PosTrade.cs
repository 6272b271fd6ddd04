namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 前台版本; 同一版本有两个名字的, 取同一个值
    /// </summary>
    public enum PosTrade
    {
        /// <summary>
        /// 商业版 MILELOR.Cloud.POS.exe
        /// </summary>
        Normal = 0,
        Office = Normal,
        Commercial = Normal,
        /// <summary>
        /// 餐饮版
        /// </summary>
        Restaurant = 1,
        RestaurantWin = 2,
        WineShop = 3,
        /// <summary>
        /// 农资版 MILELOR.Cloud.POS.Farm.exe
        /// </summary>
        Farm = 4,
        Lumber = Farm,
        /// <summary>
        /// 服装版 MILELOR.Cloud.POS.Clothing.exe
        /// </summary>
        Clothing = 5,
        /// <summary>
        /// 店宝贝 MILELOR.Cloud.POS.DBaby.exe
        /// </summary>
        Dbaby = 6,
        Baby = Dbaby,
        /// <summary>
        /// 快餐版 MILELOR.Cloud.POS.Food.exe
        /// </summary>
        Food = 7,
        /// <summary>
        /// 自助收银 MILELOR.Cloud.POS.SelfCash.exe
        /// </summary>
        SelfCash = 8,
        AutoCash = SelfCash,
        /// <summary>
        /// 母婴版 MILELOR.Cloud.POS.MotherInfant.exe
        /// </summary>
        Infant = 9,
        MotherBaby = Infant,
        /// <summary>
        /// 秤重版 MILELOR.Cloud.POS.Weigh.exe
        /// </summary>
        Weigh = 10,
        WeighPoint = Weigh,
    }
}
