/// <summary>
/// Namespace imported by several scripts; none of its members are used.
/// </summary>
namespace TelmeRix
{
}
