using UnityEngine;

public class Boss12 : Boss
{
}
