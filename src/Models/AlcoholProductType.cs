/*
 * The kinds of alcohol product that a menu item can be; DraughtBeerService looks for Beer.
 */
namespace AlcoholMarking.Models;

internal enum AlcoholProductType
{
    Strong,
    Wine,
    Beer,
}
