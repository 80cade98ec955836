/*
 * Three scope levels, Minimal, Metadata and Full, with underlying values 0 to 2.
 */
namespace LorraLia.FridaSdk;

public enum FridaScope
{
    Minimal,
    Metadata,
    Full
}
