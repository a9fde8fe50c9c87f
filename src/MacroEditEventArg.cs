/*
 * Holds one macro step's key code, key value and delay as text.
 */
namespace ObveLia
{
    public class MacroEditEventArg
    {
        public string KeyCode;
        public string KeyValue;
        public string DelayTime;
    }
}
