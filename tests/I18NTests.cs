/*
 * Checks the language configuration read from JSON and the localized names of menu dishes,
 * variations and categories. The static constructor parses the JSON once and caches it before any
 * test runs. The localized getters are handed only a language code. Each getter is expected to
 * read the field that the asked language maps its context to. It falls back to the default
 * language's field when that translation is blank or the language is unknown or null.
 */
using CalviLor.DataAccess.Model;
using CalviLor.I18N;
using Xunit;

namespace CalviLor.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another and never in parallel with each other.
    /// </summary>
    [Collection("I18N")]
    public class I18NTests
    {
        /// <summary>
        /// Italian is the default and maps each context to the base fields, while English maps them
        /// to the _Lingua_1 ones, so every fallback below returns the Italian text.
        /// </summary>
        private const string Json = @"{ ""languages"": [
            { ""name"": ""Italiano"", ""code"": ""it"", ""imagePath"": ""it.png"", ""contexts"": [
                { ""name"": ""dishes"", ""field"": ""Descrizione"" }, { ""name"": ""variations"", ""field"": ""Descrizione"" },
                { ""name"": ""categories"", ""field"": ""nomeCategoria"" } ] },
            { ""name"": ""English"", ""code"": ""en"", ""imagePath"": ""en.png"", ""contexts"": [
                { ""name"": ""dishes"", ""field"": ""Descrizione_Lingua_1"" }, { ""name"": ""variations"", ""field"": ""Descrizione_Lingua_1"" },
                { ""name"": ""categories"", ""field"": ""nomeCategoria_Lingua_1"" } ] } ],
            ""DEFAULT_LANGUAGE_CODE"": ""it"" }";

        static I18NTests()
        {
            // The configuration test parses its own copy, so these assertions don't depend on what
            // is in the cache.
            Configuration.AddToCache(new Configuration().LoadJson(Json));
        }

        [Fact]
        public void LoadsLanguagesWithTheirContextsAndTheDefaultLanguage()
        {
            var configuration = new Configuration().LoadJson(Json);

            // Languages keep the order of the JSON array.
            Assert.Equal(new[] { "it", "en" }, configuration.GetLanguages().ConvertAll(language => language.Code));
            Assert.Equal("English", configuration.GetLanguage("en").Name);
            Assert.Equal("nomeCategoria_Lingua_1", configuration.GetLanguage("en").GetContext("categories").Field);
            Assert.Null(configuration.GetLanguage("en").GetContext("unknown"));
            Assert.Equal("it", configuration.GetDefaultLanguage().Code);
            Assert.Null(configuration.GetLanguage("fr"));
            // A blank code finds no language, just like the unknown fr above.
            Assert.Null(configuration.GetLanguage(" "));
        }

        [Fact]
        public void NamesComeFromTheFieldOfTheAskedLanguage()
        {
            Assert.Equal("Pizza EN", new MenuDish { Descrizione = "Pizza", Descrizione_Lingua_1 = "Pizza EN" }.GetLocalizedDescription("en"));
            Assert.Equal("More cheese", new MenuVariation { Descrizione = "Piu formaggio", Descrizione_Lingua_1 = "More cheese" }.GetLocalizedDescription("en"));
            Assert.Equal("Starters", new MenuCategory { nomeCategoria = "Antipasti", nomeCategoria_Lingua_1 = "Starters" }.GetLocalizedName("en"));
        }

        [Fact]
        public void BlankTranslationFallsBackToTheDefaultLanguage()
        {
            // A whitespace-only translation counts as blank; the next two lines cover an unset
            // translation and an empty one.
            Assert.Equal("Pizza", new MenuDish { Descrizione = "Pizza", Descrizione_Lingua_1 = " " }.GetLocalizedDescription("en"));
            Assert.Equal("Piu formaggio", new MenuVariation { Descrizione = "Piu formaggio" }.GetLocalizedDescription("en"));
            Assert.Equal("Antipasti", new MenuCategory { nomeCategoria = "Antipasti", nomeCategoria_Lingua_1 = "" }.GetLocalizedName("en"));
        }

        [Fact]
        public void UnknownLanguageFallsBackToTheDefaultLanguage()
        {
            Assert.Equal("Pizza", new MenuDish { Descrizione = "Pizza", Descrizione_Lingua_1 = "Pizza EN" }.GetLocalizedDescription("fr"));
            // A null language code takes the same fallback as an unknown one.
            Assert.Equal("Piu formaggio", new MenuVariation { Descrizione = "Piu formaggio", Descrizione_Lingua_1 = "More cheese" }.GetLocalizedDescription(null));
            Assert.Equal("Antipasti", new MenuCategory { nomeCategoria = "Antipasti", nomeCategoria_Lingua_1 = "Starters" }.GetLocalizedName("fr"));
        }
    }
}
