/*
 * Represents a typed link. A type string is mapped to a TypOdkazu value, and the display Name is
 * looked up through cApp.Lang with a key built from the enum member's name. Unrecognised type
 * strings become ostatni.
 */
namespace Belmerio
{
    public enum TypOdkazu
    {
        ostatni = 0,
        komentare = 1,
        obsazeni = 2,
        hodnoceni = 3,
        videoukazka = 4,
        recenze = 5,
        fotky = 6
    }

    public class cPoradOdkaz
    {
        private TypOdkazu typ;
        private string url = "";

        public TypOdkazu Typ
        {
            get
            {
                return this.typ;
            }
            set
            {
                this.typ = value;
            }
        }

        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }

        public string Name
        {
            // The key is "odkaz_" plus the member name, e.g. TypOdkazu.fotky gives "odkaz_fotky",
            // so renaming an enum member changes the lookup key.
            get { return cApp.Lang.GetText("odkaz_"+this.typ.ToString()); }
        }

        public cPoradOdkaz(string type, string url)
        {
            this.typ = GetTypFromString(type);
            this.url = url;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. "Fotky", an empty string and null all fall to the
        /// default case and yield ostatni.
        /// </summary>
        public static TypOdkazu GetTypFromString(string type)
        {
            switch (type)
            {
                case "komentare":
                    return TypOdkazu.komentare;

                case "obsazeni":
                    return TypOdkazu.obsazeni;

                case "videoukazka":
                    return TypOdkazu.videoukazka;

                case "hodnoceni":
                    return TypOdkazu.hodnoceni;

                case "recenze":
                    return TypOdkazu.recenze;

                case "fotky":
                    return TypOdkazu.fotky;

                default:
                    return TypOdkazu.ostatni;
            }
        }



    }
}
