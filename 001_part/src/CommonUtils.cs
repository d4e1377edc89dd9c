/*
 * Static helpers with no shared state: a case-insensitive index lookup in a string array, adding
 * an XML attribute only when it is absent, conversion between clockwise angles and unit vectors,
 * Unity-based random integers and a string hash.
 */
using System;
using System.Xml;
using UnityEngine;

public class CommonUtils
{
    public CommonUtils ()
    {
    }

	// given a string, get the position of that item in the enum list
	public static int GetEnumFromString(string instr, string[] comparray) 
    {
 		// Returns the index of the first case-insensitive match. It returns 0 when nothing matches
 		// or the array is empty, which looks the same as a match at index 0.
 		int myRValue=0;
		int mTemp = 0;

		foreach (string thisvalue in comparray) {
			if (string.Compare(thisvalue, instr, true) == 0) {
			    myRValue = mTemp;
				break;
			}
			mTemp++;		
		}
		
		return myRValue;
	}

    public static bool AddXmlAttributeAndValue(XmlElement element, string name, string value, XmlDocument doc)
    {
        bool bRval = false;

        // Returns false without changing anything if any argument is null or the element already
        // has an attribute of that name, so an existing value is never overwritten.
        if (name != null && value != null && element != null && doc != null 
            && element.Attributes.GetNamedItem(name) == null)
        {
            XmlAttribute attr = doc.CreateAttribute(name);
            attr.Value = value;

            bRval = (element.Attributes.Append(attr) != null);
        }

        return (bRval);
    }

    public static void GetRotatedUnitVector(float deg, out Vector2 unitvec)
    {
        unitvec = new Vector2();

        const float DEG2RAD = (2f * Mathf.PI) / 360f;

        // x uses sine and y uses cosine, so 0° gives (0, 1) and 90° gives (1, 0); angles run
        // clockwise from +y.
        unitvec.x = Mathf.Sin(deg * DEG2RAD);
        unitvec.y = Mathf.Cos(deg * DEG2RAD);
    }

    public static void GetDegreeFromVector(Vector2 invector, out float deg)
    {
        const float RAD2DEG = 360f / (2f * Mathf.PI);

        // Atan2 takes x first to invert GetRotatedUnitVector. Negative results are shifted into 0
        // to 360; for example, (-1, 0) gives -90, which is returned as 270.
        deg = Mathf.Atan2(invector.normalized.x, invector.normalized.y) * RAD2DEG;
        if (deg < 0)
            deg += 360f;
    }

    public static int GetUnityRandomNumber(int max)
    {
        int value = max;

        // Random.value can return exactly 1, which would make value equal max. The loop redraws in
        // that case, so the result lies in 0 to max - 1.
        while (value == max)
        {
            value = (int) (UnityEngine.Random.value * (float) max);
        }

        return value;
    }

    public static int GetUnityRandomNumberRange(int min, int max)
    {
        // Both bounds are inclusive: for (3, 5) it draws 0 to 2 from a span of 3 and adds 3.
        return ( CommonUtils.GetUnityRandomNumber(max - min + 1) + min );
    }

    public static uint GetHashFromString(string hashin)
    {
        uint hash = 0;

        for (int i = 0; i < hashin.Length; i++)
        {
            // Equivalent to hash * 65599 + character, wrapping modulo 2^32 in the default
            // unchecked context. For example, 'AB' gives 65 * 65599 + 66 = 4264001, and an empty
            // string gives 0.
            hash = (uint)hashin[i] + (hash << 6) + (hash << 16) - hash;
        }

        return hash;
    }
}
