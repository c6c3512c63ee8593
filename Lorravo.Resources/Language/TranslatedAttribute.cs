using System;

namespace Lorravo.Resources.Language
{
    /// <summary>
    /// Mark a control or type of control to say its text is not translated in the designer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class TranslatedAttribute : Attribute
    {
        /// <summary>
        /// LanguageManager reads this only from a parent control's field that holds the control.
        /// [Translated(false)] there skips that control's own text, but its children are still
        /// visited.
        /// </summary>
        private bool _isTranslated;
        
        /// <summary>
        /// Gets if the control style is to be ignored for translation
        /// </summary>
        public bool IsTranslated
        {
            get
            {
                return _isTranslated;
            }
        }

        /// <summary>
        /// Populates the IsTranslated property.
        /// </summary>
        /// <param name="IsTranslated">If the item's text should be ignored when being translated</param>
        public TranslatedAttribute(bool IsTranslated)
        {
            _isTranslated = IsTranslated;
        }
    }
}
