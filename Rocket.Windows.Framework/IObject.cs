/*
 * Contract for objects with an integer Id, a source object, AdditionalData and a text match test.
 */
namespace Rocket.Windows.Framework
{
    public interface IObject
    {
        object SourcePoco { get; set; }
        AdditionalData Data { get; set; }
        int Id { get; set; }
        bool FoundIt(string query);
    }
}
