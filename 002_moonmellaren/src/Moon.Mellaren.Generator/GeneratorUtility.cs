/*
 * Declares a public static class whose body is empty.
 */
namespace Moon.Mellaren.Generator;

public static class GeneratorUtility
{
}
