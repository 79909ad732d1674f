/*
 * Subclass of cPolozkaPorad with a parameterless constructor and nothing else.
 */
namespace Belmerio
{
    public class cPolozkaPoradTV : cPolozkaPorad
    {
        public cPolozkaPoradTV()
            : base()
        {

        }
    }
}
