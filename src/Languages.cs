/*
 * Gives each language an implicit value from 0 (English) to 6 (Japanese), in declared order.
 */
namespace CalibratePublisher
{
    public enum Languages
    {
        LANG_ENGLISH,
        LANG_SPANISH,
        LANG_GERMAN,
        LANG_FRENCH,
        LANG_ITALIAN,
        LANG_POLISH,
        LANG_JAPANESE,
        /// <summary>
        /// Set to 99, apart from the 0 to 6 language values.
        /// </summary>
        LANG_NONE = 99
    }

}
