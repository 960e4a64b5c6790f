/*
 * Declares PrimelocationShowroomAddress as an empty class with no members at all.
 */
namespace Obsalin;

public class PrimelocationShowroomAddress
{
}
