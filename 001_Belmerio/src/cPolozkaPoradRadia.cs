/*
 * Radio program item: a cPolozkaPorad with an added Skupina text.
 */
namespace Belmerio
{
    public class cPolozkaPoradRadia : cPolozkaPorad
    {
        string skupina;
        public string Skupina
        {
            get { return skupina; }
            set { skupina = value; }
        }
    }
}
