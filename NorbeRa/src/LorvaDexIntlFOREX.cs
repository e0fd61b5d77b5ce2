/*
 * Declares an empty LorvaDexIntlFOREX class that holds no members.
 */
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NorbeRa
{
    class LorvaDexIntlFOREX
    {
    }
}
