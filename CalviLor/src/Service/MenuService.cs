/*
 * Builds the whole menu for one language as a single service response, ready for a client to show
 * and price. GetMenu first reads every table it needs through one MenuDal, and reads one setting
 * through GetIsDishTurnForced. It then projects those rows with LINQ into menus of the day,
 * categories, dish pages, variation categories and category-variation bindings. A dish becomes a
 * Dish DTO in three places: inside a menu of the day, inside its category, and on a page. The
 * three places differ only in where Position, Order and price slot 1 come from.
 * ParsePriceFromMenuOfTheDay is a separate lenient reader for a menu-of-the-day price.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using CalviLor.DataAccess.Menu;
using CalviLor.DataAccess.Model;
using CalviLor.DataAccess.Settings;
using CalviLor.DTO;
using CalviLor.DTO.Menu;
using CalviLor.I18N;
using CalviLor.Service.Error;

namespace CalviLor.Service
{
    /// <summary>
    /// AspNetCompatibilityRequirementsMode.Allowed lets WCF host this service whether or not the
    /// host turns ASP.NET compatibility mode on.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public class MenuService : IMenuService
    {
        /// <summary>
        /// Dishes are inner-joined on idPietanza, cast to int? to match the nullable list column. A
        /// list row whose idPietanza is null, or names no loaded dish, therefore drops out, and a
        /// dish listed twice appears twice. CategoryGroupId and AssociatedTurn call First() on the
        /// dish's category, so a dish whose category is not among the loaded categories throws
        /// InvalidOperationException and fails the call. ConcorreAPrezzo is 1 when
        /// nonConcorreAlConto is null or 0 and 0 otherwise; for example, a value of 2 gives 0.
        /// </summary>
        public ServiceResponse<Menu> GetMenu(string lang)
        {
            // Every projection below ends in ToList before the return, so the Menu is fully built
            // while dal is still open and is complete when dal is disposed.
            using (var dal = new MenuDal())
            {
                // Opens and closes its own SettingDal, separate from dal. When the result is
                // false, every dish's AssociatedTurn is null; when it is true, a dish in a
                // category with turno 2 gets AssociatedTurn 2.
                var isDishTurnForced = GetIsDishTurnForced();
                // Each list is loaded once here and reused by all the projections below; the
                // projections do their filtering and joining in memory.
                var categories = dal.GetCategories();
                var dishes = dal.GetDishes();
                var variationCategories = dal.GetVariationCategories();
                var variations = dal.GetVariations();
                // Passed through untouched as IdVariazioneNotaLibera.
                var notaLiberaVariationId = dal.GetNotaLiberaVariationId();
                var variationCategoryBindings = dal.GetCategoryVariationBindings();
                // Each element pairs a header row (Item1), whose idTestata also keys the
                // validation rules, with that menu's dish rows (Item2), which carry the position
                // and the optional text price.
                var menusOfTheDay = dal.GetMenusOfTheDay();
                // Same pairing as the menus of the day: a page header in Item1 and its dish rows
                // in Item2.
                var dishPages = dal.GetDishesPages();
                // Rules are matched to a menu by idTestataMenu, so a menu with no rules gets an
                // empty ValidationRules list rather than null.
                var menuOfTheDayValidationRules = dal.GetRegoleValidazioneMenuDelGiorno();
                // Status is set to Ok unconditionally; any failure while building the menu leaves
                // this method as an exception, not as another status. Categories are sorted by
                // Position then Name before the empty ones are filtered out. Variation Type is
                // AdditionAndReduction when both flags are true and Addition when only
                // AttivaAggiunta is true; otherwise it is Reduction, including when neither flag
                // is set. Variation categories with no variations are removed. Each binding reads
                // idCategoria.Value and idTipoVariazione.Value, which throws
                // InvalidOperationException when either is null.
                return new ServiceResponse<Menu>
                {
                    Status = ServiceResponseStatus.Ok,
                    Message = new Menu
                    {
                        MenusOfTheDay = menusOfTheDay.Select(menuOfTheDay => new MenuOfTheDay
                        {
                            Id = menuOfTheDay.Item1.idTestata,
                            Name = menuOfTheDay.Item1.descrizione,
                            ShouldUseOwnDefinedPrice = menuOfTheDay.Item1.isUsaPrezziMenu ?? false,
                            ShouldApplyVariationPriceOnAddition = menuOfTheDay.Item1.isApplicaPrezzoVariazioneAggiunta ?? false,
                            ShouldApplyVariationPriceOnDiminuition = menuOfTheDay.Item1.isApplicaPrezzoVariazioneDiminuzione ?? false,
                            ShouldApplyValidationRules = menuOfTheDay.Item1.isAttivoControllo ?? false,
                            ValidationRules = menuOfTheDayValidationRules.Where(r => r.idTestataMenu == menuOfTheDay.Item1.idTestata).Select(r => new MenuOfTheDay.ValidationRule
                            {
                                CategoryGroupId = r.idGruppoCategoria,
                                MaxQuantity = r.Quantita,
                            }).ToList(),
                            Dishes = dishes.Join(menuOfTheDay.Item2, dish => (int?) dish.idPietanza, menuOfTheDayDishListElement => menuOfTheDayDishListElement.idPietanza, (dish, menuOfTheDayDishListElement) =>
                            {
                                // Price slot 1 comes from the menu-of-the-day row's own text
                                // price, not from the dish; without one, from the dish. Slots 2 and
                                // 3 still come from the dish. The text's decimal separator is a
                                // comma or a dot whatever the server's culture, so "4,50" is read
                                // as 4.50. Text that cannot be parsed throws a FormatException and
                                // fails the whole call.
                                return new Dish
                                {
                                    Id = dish.idPietanza,
                                    CategoryId = dish.idCategoria ?? 0,
                                    CategoryGroupId = categories.Where(c => c.idCategoria == dish.idCategoria).First().idGruppoCategoria,
                                    Name = dish.GetLocalizedDescription(lang),
                                    IsPrintable = !(dish.nonStampare ?? false),
                                    Vat = dish.AliquotaIVA ?? 0.0,
                                    Code = dish.Codice,
                                    Position = menuOfTheDayDishListElement.ordine,
                                    ConcorreAPrezzo = dish.nonConcorreAlConto == null || dish.nonConcorreAlConto == 0 ? 1 : 0,
                                    AssociatedTurn = isDishTurnForced ? categories.Where(c => c.idCategoria == dish.idCategoria).First().turno : (int?)null,
                                    Prices = new Dictionary<long, Price>
                                    {
                                        {1, new Price { Full = menuOfTheDayDishListElement.prezzo == null ? dish.Prezzo1 ?? 0 : double.Parse(menuOfTheDayDishListElement.prezzo.Replace(',', '.'), CultureInfo.InvariantCulture)}},
                                        {2, new Price { Full = dish.Prezzo2 ?? 0 }},
                                        {3, new Price { Full = dish.Prezzo3 ?? 0 }},
                                    },
                                    Notes = dish.SchedaTecnica,
                                    ShouldHaveAWeight = dish.pietanzaPeso != null ? Convert.ToBoolean(dish.pietanzaPeso.Value) : false,
                                    BlockFiscalDocumentEmission = dish.bloccata ?? false,
                                    UnitOfMeasure = dish.UM,
                                    RepresentMenu = dish.isMenuGiorno ?? false,
                                    Order = menuOfTheDayDishListElement.ordine ?? 0,
                                    DescrizionePulsante = dish.descrizionePulsante,
                                };
                            }).OrderBy(d => d.Order).ThenBy(d => d.DescrizionePulsante)
                                .ToList()
                        }).ToList(),
                        Categories = categories.Select(category => new Category
                        {
                            Id = category.idCategoria,
                            Name = category.GetLocalizedName(lang),
                            Position = category.ordine,
                            Dishes = dishes.Where(dish => dish.idCategoria.Equals(category.idCategoria)).Select(dish => new Dish
                            {
                                Id = dish.idPietanza,
                                CategoryId = dish.idCategoria ?? 0,
                                CategoryGroupId = categories.Where(c => c.idCategoria == dish.idCategoria).First().idGruppoCategoria,
                                Name = dish.GetLocalizedDescription(lang),
                                IsPrintable = !(dish.nonStampare ?? false),
                                Vat = dish.AliquotaIVA ?? 0.0,
                                Code = dish.Codice,
                                Position = dish.ordine,
                                AssociatedTurn = isDishTurnForced ? category.turno : (int?)null,
                                ConcorreAPrezzo = dish.nonConcorreAlConto == null || dish.nonConcorreAlConto == 0 ? 1 : 0,
                                Prices = new Dictionary<long, Price>
                                {
                                    {1, new Price {Full = dish.Prezzo1 ?? 0}},
                                    {2, new Price {Full = dish.Prezzo2 ?? 0}},
                                    {3, new Price {Full = dish.Prezzo3 ?? 0}},
                                },
                                Notes = dish.SchedaTecnica,
                                ShouldHaveAWeight = dish.pietanzaPeso != null ? Convert.ToBoolean(dish.pietanzaPeso) : false,
                                BlockFiscalDocumentEmission = dish.bloccata ?? false,
                                UnitOfMeasure = dish.UM,
                                RepresentMenu = dish.isMenuGiorno ?? false,
                                Order = dish.ordine ?? 0,
                                DescrizionePulsante = dish.descrizionePulsante,
                            }).OrderBy(d => d.Position).ThenBy(d => d.DescrizionePulsante).ToList(),
                        }).OrderBy(category => category.Position).ThenBy(category => category.Name).Where(category => category.Dishes.Count > 0).ToList(),
                        Pages = dishPages.Select(page => new DishesPage
                        {
                            Id = page.Item1.idTestata,
                            Name = page.Item1.descrizione,
                            Dishes = dishes.Join(page.Item2.Distinct(), dish => (int?) dish.idPietanza, pageDishListElement => pageDishListElement.idPietanza, (dish, pageDishListElement) =>
                            {
                                // On a page, all three prices come from the dish, while Position
                                // and Order come from the page row; a null ordine sorts as 0. The
                                // page rows were passed through Distinct under their type's
                                // default equality before the join, so only rows that compare
                                // equal collapse.
                                return new Dish
                                {
                                    Id = dish.idPietanza,
                                    CategoryId = dish.idCategoria ?? 0,
                                    CategoryGroupId = categories.Where(c => c.idCategoria == dish.idCategoria).First().idGruppoCategoria,
                                    Name = dish.GetLocalizedDescription(lang),
                                    IsPrintable = !(dish.nonStampare ?? false),
                                    Vat = dish.AliquotaIVA ?? 0.0,
                                    Code = dish.Codice,
                                    Position = pageDishListElement.ordine,
                                    ConcorreAPrezzo = dish.nonConcorreAlConto == null || dish.nonConcorreAlConto == 0 ? 1 : 0,
                                    AssociatedTurn = isDishTurnForced ? categories.Where(c => c.idCategoria == dish.idCategoria).First().turno : (int?)null,
                                    Prices = new Dictionary<long, Price>
                                    {
                                        {1, new Price {Full = dish.Prezzo1 ?? 0}},
                                        {2, new Price {Full = dish.Prezzo2 ?? 0}},
                                        {3, new Price {Full = dish.Prezzo3 ?? 0}},
                                    },
                                    Notes = dish.SchedaTecnica,
                                    ShouldHaveAWeight = dish.pietanzaPeso != null ? Convert.ToBoolean(dish.pietanzaPeso) : false,
                                    BlockFiscalDocumentEmission = dish.bloccata ?? false,
                                    UnitOfMeasure = dish.UM,
                                    RepresentMenu = dish.isMenuGiorno ?? false,
                                    Order = pageDishListElement.ordine ?? 0,
                                    DescrizionePulsante = dish.descrizionePulsante,
                                };
                            }).OrderBy(d => d.Order).ThenBy( d => d.DescrizionePulsante).ToList()
                        }).ToList(),
                        IdVariazioneNotaLibera = notaLiberaVariationId,
                        VariationCategories = variationCategories.Select(variationCategory => new VariationCategory
                        {
                            Id = variationCategory.idTipoVariazione,
                            Name = variationCategory.Descrizione,
                            Variations = variations.Where(variation => variation.idTipoVariazione.Equals(variationCategory.idTipoVariazione)).Select(variation => new Variation
                            {
                                Id = variation.idVariazione,
                                Name = variation.GetLocalizedDescription(lang),
                                Vat = variation.AliquotaIva ?? 0,
                                Code = variation.Codice,
                                Position = variation.ordine,
                                Type = (variation.AttivaAggiunta ?? false) && (variation.AttivaDiminuzione ?? false) ? VariationType.AdditionAndReduction : variation.AttivaAggiunta ?? false ? VariationType.Addition : VariationType.Reduction,
                                AdditionPrefix = variation.DescrizioneAggiunta,
                                ReductionPrefix = variation.DescrizioneDiminuzione,
                                Prices = new Dictionary<long, VariationPrice>
                                {
                                    {1, new VariationPrice {AdditionFull = variation.Prezzo1 ?? 0, ReductionFull = variation.prezzo1Dim ?? 0}},
                                    {2, new VariationPrice {AdditionFull = variation.Prezzo2 ?? 0, ReductionFull = variation.Prezzo2Dim ?? 0}},
                                    {3, new VariationPrice {AdditionFull = variation.Prezzo3 ?? 0, ReductionFull = variation.Prezzo3Dim ?? 0}},
                                }
                            }).OrderBy(variation => variation.Position).ThenBy(variation => variation.Name).ToList()
                        }).Where(variationCategory => variationCategory.Variations.Count > 0).ToList(),
                        VariationCategoryBindings = variationCategoryBindings.Select(variationCategoryBinding => new VariationCategoryBinding
                        {
                            CategoryId = variationCategoryBinding.idCategoria.Value,
                            VariationCategoryId = variationCategoryBinding.idTipoVariazione.Value,
                        }).ToList(),
                    },
                };
            }
        }
        
        /// <summary>
        /// Returns true only when the setting exists and its Valore is exactly "1"; values such as
        /// "true", "01" or " 1" give false.
        /// </summary>
        private bool GetIsDishTurnForced()
        {
            // The using block disposes the settings connection on every return path, including the
            // early false.
            using (ISettingDal dal = new SettingDal())
            {
                var dishTurnSetting = dal.Get(SettingKey.IsDishTurnForced);
                // A missing setting counts as not forced rather than as an error.
                if (dishTurnSetting == null)
                {
                    return false;
                }

                // "1".Equals is called on the literal, so a null Valore compares false instead of
                // throwing.
                return ("1".Equals(dishTurnSetting.Valore));
            }
        }

        /// <summary>
        /// Reads the row's text price with double.TryParse under the current culture and wraps it
        /// in a Price with only Full set. Any text that does not parse, including null, yields 0
        /// instead of an exception. This differs from the inline menu-of-the-day parse, which turns
        /// commas into dots, parses with the invariant culture, and throws on bad text.
        /// </summary>
        private Price ParsePriceFromMenuOfTheDay(PIZ_tabDettaglioStampaMenu menuOfTheDayDishElement)
        {
            // TryParse assigns its out value in every case, so this initial value is always
            // replaced; a failed parse writes 0.
            double price = 0;
            // The boolean result is ignored, so a price of 0 cannot be told apart from unreadable
            // text.
            double.TryParse(menuOfTheDayDishElement.prezzo, out price);

            // Only Full is set; the Price's other members keep their defaults.
            return new Price
            {
                Full = price,
            };
        }
    }
}
