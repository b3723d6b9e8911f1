/*
 * Inherits everything from Boss12 and adds no behaviour of its own.
 */
using UnityEngine;

public class Boss13 : Boss12
{
}
