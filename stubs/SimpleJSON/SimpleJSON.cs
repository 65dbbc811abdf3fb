/*
 * Stands in for the SimpleJSON library, of which the scripts call nothing: they only open its
 * namespace.
 */
namespace SimpleJSON { }
