/*
 * Fills an EventManager with events by delegating to ManualEventDB.
 */
namespace GameLogic
{
    public static class EventLoader
    {
        public static void LoadTo(EventManager m)
        {
            ManualEventDB.LoadTo(m);
        }
    }
}
