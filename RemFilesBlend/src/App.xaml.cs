using System.Windows;

namespace RemFilesBlend
{
    public partial class App : Application
    {

    }
}
