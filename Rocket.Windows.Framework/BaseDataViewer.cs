/*
 * Combines RocketBaseData with IFormDataViewer, adding no members of its own.
 */
using System.Windows.Forms;

namespace Rocket.Windows.Framework
{
    public class BaseDataViewer : RocketBaseData, IFormDataViewer
    {
    }
}
