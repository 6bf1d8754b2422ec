/*
 * Reads menu data through the inherited DataContext: active printed-menu headers of two types,
 * each paired with its detail rows; categories, dishes and variations filtered on visibilePDA; and
 * unfiltered validation rules, variation categories and category-variation bindings. Every method
 * runs its query immediately with ToList, so callers get filled lists, not deferred queries. The
 * methods share no state beyond the DataContext and need no call order.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;

using CalviLor.DataAccess.Model;

#endregion

namespace CalviLor.DataAccess.Menu
{
    public sealed class MenuDal : AbstractDal, IMenuDal
    {
        /// <summary>
        /// Issues one query for the active headers, then one more query per header for its rows
        /// matched on idTestata; a header with no rows gets an empty list, and no active headers
        /// gives an empty result.
        /// </summary>
        public List<Tuple<PIZ_tabTestateStampaMenu, List<PIZ_tabDettaglioStampaMenu>>> GetMenusOfTheDay()
        {
            return DataContext.PIZ_tabTestateStampaMenu
                .Where(menuOfTheDay => menuOfTheDay.attivo == true && menuOfTheDay.idTipoMenu == (int)Util.Words.PrintMenuType.MenuOfTheDay)
                // Read first: Mono's LINQ to SQL puts the nested list in the entity's place when one
                // projection holds both, so each menu's dishes are queried afterwards.
                .ToList()
                .Select(menuOfTheDay => new Tuple<PIZ_tabTestateStampaMenu, List<PIZ_tabDettaglioStampaMenu>>(
                    menuOfTheDay,
                    DataContext.PIZ_tabDettaglioStampaMenu.Where(dish => dish.idTestata == menuOfTheDay.idTestata).ToList()))
                .ToList();
        }

        /// <summary>
        /// Returns every rule without filtering or ordering.
        /// </summary>
        public List<RegolaValidazioneMenu> GetRegoleValidazioneMenuDelGiorno()
        {
            return DataContext.RegolaValidazioneMenus.ToList();
        }

        /// <summary>
        /// Same two-step read as GetMenusOfTheDay, but only for headers whose idTipoMenu is the
        /// DishesPages type.
        /// </summary>
        public List<Tuple<PIZ_tabTestateStampaMenu, List<PIZ_tabDettaglioStampaMenu>>> GetDishesPages()
        {
            return DataContext.PIZ_tabTestateStampaMenu
                .Where(dishesPage => dishesPage.attivo == true && dishesPage.idTipoMenu == (int)Util.Words.PrintMenuType.DishesPages)
                // Read first, as in GetMenusOfTheDay.
                .ToList()
                .Select(dishesPage => new Tuple<PIZ_tabTestateStampaMenu, List<PIZ_tabDettaglioStampaMenu>>(
                    dishesPage,
                    DataContext.PIZ_tabDettaglioStampaMenu.Where(dish => dish.idTestata == dishesPage.idTestata).ToList()))
                .ToList();
        }

        /// <summary>
        /// A null visibilePDA counts as hidden; the rest are ordered by Ordinamento.
        /// </summary>
        public List<MenuCategory> GetCategories()
        {
            var categories = from menuCategory in DataContext.MenuCategories
                             where menuCategory.visibilePDA.HasValue && menuCategory.visibilePDA.Value
                             orderby menuCategory.Ordinamento
                             select menuCategory;

            return categories.ToList();
        }

        public List<MenuDish> GetDishes()
        {
            // A dish is kept only if its own visibilePDA is true and its idCategoria is among the
            // visible categories, the same test GetCategories uses, so a visible dish under a
            // hidden category is dropped.
            var dishes = DataContext.MenuDishes.Where(menuDish => menuDish.visibilePDA.HasValue
                && menuDish.visibilePDA.Value
                && DataContext.MenuCategories.Where(cat => cat.visibilePDA.HasValue && cat.visibilePDA.Value).Select(cat => cat.idCategoria).Contains(menuDish.idCategoria.Value));

            return dishes.ToList();
        }

        public List<MenuVariation> GetVariations()
        {
            // Free-description variations are excluded; a null isDescrizioneLibera counts as not
            // free, so those rows stay in.
            var variations =
                DataContext.MenuVariations.Where(
                    menuVariation =>
                    menuVariation.visibilePDA.HasValue && menuVariation.visibilePDA.Value
                    && (menuVariation.isDescrizioneLibera == null || menuVariation.isDescrizioneLibera == false));
            return variations.ToList();
        }


        /// <summary>
        /// Returns null when no variation has isDescrizioneLibera set to true; with several, the
        /// query has no ordering, so which id comes back is left to the database.
        /// </summary>
        public int? GetNotaLiberaVariationId()
        {
            int? retValue = null;

            IQueryable<MenuVariation> freeNoteVariations =
                DataContext.MenuVariations.Where(v => v.isDescrizioneLibera != null && v.isDescrizioneLibera == true);

            if (freeNoteVariations.Any())
            {
                retValue = freeNoteVariations.Select(v => v.idVariazione).First();
            }

            return retValue;
        }

        public List<MenuVariationCategory> GetVariationCategories()
        {
            var variationCategories = from menuVariationCategory in DataContext.MenuVariationCategories
                                      select menuVariationCategory;
            return variationCategories.ToList();
        }

        public List<MenuVariationCategoryBinding> GetCategoryVariationBindings()
        {
            var bindings = from menuVariationCategoryBinding in DataContext.MenuVariationCategoryBindings
                           select menuVariationCategoryBinding;

            return bindings.ToList();
        }
    }
}
