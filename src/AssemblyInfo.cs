using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests.Views.Onboarding")]

namespace DeepL.Views.Onboarding
{
    class AssemblyInfo
    {
    }
}
