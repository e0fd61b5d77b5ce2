/*
 * Declares a callback shape taking a text and a sender string.
 */
namespace NorbeRa
{
    delegate void writeTo(string text, string sender);
}
