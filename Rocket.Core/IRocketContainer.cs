/*
 * Contract for containers that expose a readable and writable integer RocketHeight.
 */
namespace Rocket.Core
{
    public interface IRocketContainer
    {
        int RocketHeight { get; set; }
    }
}
