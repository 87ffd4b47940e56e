/*
 * Declares an empty class in the SRF namespace with no members.
 */
using UnityEngine;

namespace SRF
{
public class SRMath
{
}
}
