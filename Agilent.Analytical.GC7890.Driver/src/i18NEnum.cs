using System.Resources;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Display text of enum values: the string resource named like the value, or the value's name
    /// when the resources have no such entry.
    /// </summary>
    public class i18NEnum<T>
    {
        private readonly ResourceManager m_resMgr;

        public i18NEnum(ResourceManager resMgr)
        {
            m_resMgr = resMgr;
        }

        public string Display(T value)
        {
            string name = value.ToString();
            string text = (m_resMgr != null) ? m_resMgr.GetString(name) : null;
            return string.IsNullOrEmpty(text) ? name : text;
        }
    }
}
