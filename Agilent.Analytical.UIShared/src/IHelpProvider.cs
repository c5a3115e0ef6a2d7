namespace Agilent.Analytical.UIShared
{
    /// <summary>the application's help, given to libraries that offer help buttons</summary>
    public interface IHelpProvider
    {
        void ShowHelpTopic(string topic);
    }
}
