/*
 * Declares an empty metadata class, so it adds no validation rules.
 */
namespace Gambling.Models {

	public class GameMetadata {
    }
}
