/*
 * Option contract that exposes only a Name string.
 */
namespace Configurer.CommonObjects.Interfaces
{
    public interface IOption
    {
        string Name { get; }
    }
}
