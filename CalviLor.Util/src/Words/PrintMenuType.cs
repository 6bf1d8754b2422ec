namespace CalviLor.Util.Words
{
    /// <summary>
    /// Kind of a printed menu, stored in PIZ_tabTestateStampaMenu.idTipoMenu.
    /// </summary>
    public enum PrintMenuType
    {
        MenuOfTheDay = 1,
        DishesPages = 2
    }
}
