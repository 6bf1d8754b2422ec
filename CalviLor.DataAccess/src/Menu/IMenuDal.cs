/*
 * Reads menu data: categories, dishes, variations, variation categories and their bindings,
 * validation rules, and printable menu pages.
 */
using CalviLor.DataAccess.Model;
using System;
using System.Collections.Generic;

namespace CalviLor.DataAccess.Menu
{
    public interface IMenuDal : IDisposable
    {
        /// <summary>
        /// Each tuple pairs a PIZ_tabTestateStampaMenu with its list of PIZ_tabDettaglioStampaMenu
        /// rows. GetDishesPages returns the same shape.
        /// </summary>
        List<Tuple<PIZ_tabTestateStampaMenu, List<PIZ_tabDettaglioStampaMenu>>>GetMenusOfTheDay();
        List<Model.MenuCategory> GetCategories();
        List<Model.RegolaValidazioneMenu> GetRegoleValidazioneMenuDelGiorno();
        List<Tuple<PIZ_tabTestateStampaMenu, List<PIZ_tabDettaglioStampaMenu>>> GetDishesPages();
        List<Model.MenuDish> GetDishes();
        List<Model.MenuVariation> GetVariations();
        Nullable<Int32> GetNotaLiberaVariationId();        
        List<Model.MenuVariationCategory> GetVariationCategories();
        List<Model.MenuVariationCategoryBinding> GetCategoryVariationBindings();
    }
}
