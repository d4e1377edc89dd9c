/*
 * Holds meshes and textures assigned in the Inspector, one of each per number pair, and in Awake
 * gathers them into two parallel arrays of 56 entries, reached through a static instance. Entry i
 * of AllPictureMesh and entry i of AllPictureTex belong to the same pair because both initializers
 * list the pairs in the same order, so a caller can index both arrays with one number.
 */
using UnityEngine;

public class PictureMatContainer : MonoBehaviour {

	/// <summary>
	/// The first number runs from 3 to 12; for rows 3 and 4 the second number runs from 3 to 12,
	/// and from row 5 on it starts at the row's own number, giving 10, 10, 8, 7, 6, 5, 4, 3, 2 and
	/// 1 fields.
	/// </summary>
	public Mesh Question_3_3Mesh;
	public Mesh Question_3_4Mesh;
	public Mesh Question_3_5Mesh;
	public Mesh Question_3_6Mesh;
	public Mesh Question_3_7Mesh;
	public Mesh Question_3_8Mesh;
	public Mesh Question_3_9Mesh;
	public Mesh Question_3_10Mesh;
	public Mesh Question_3_11Mesh;
	public Mesh Question_3_12Mesh;
	
	/// <summary>
	/// Row 4 starts at 3 as well, so 4_3 and 3_4 are separate fields with separate slots.
	/// </summary>
	public Mesh Question_4_3Mesh;
	public Mesh Question_4_4Mesh;
	public Mesh Question_4_5Mesh;
	public Mesh Question_4_6Mesh;
	public Mesh Question_4_7Mesh;
	public Mesh Question_4_8Mesh;
	public Mesh Question_4_9Mesh;
	public Mesh Question_4_10Mesh;
	public Mesh Question_4_11Mesh;
	public Mesh Question_4_12Mesh;
	
	/// <summary>
	/// From here each row starts at its own number, so row 5 has 8 fields and each later row has
	/// one fewer.
	/// </summary>
	public Mesh Question_5_5Mesh;
	public Mesh Question_5_6Mesh;
	public Mesh Question_5_7Mesh;
	public Mesh Question_5_8Mesh;
	public Mesh Question_5_9Mesh;
	public Mesh Question_5_10Mesh;
	public Mesh Question_5_11Mesh;
	public Mesh Question_5_12Mesh;
	
	public Mesh Question_6_6Mesh;
	public Mesh Question_6_7Mesh;
	public Mesh Question_6_8Mesh;
	public Mesh Question_6_9Mesh;
	public Mesh Question_6_10Mesh;
	public Mesh Question_6_11Mesh;
	public Mesh Question_6_12Mesh;
	
	public Mesh Question_7_7Mesh;
	public Mesh Question_7_8Mesh;
	public Mesh Question_7_9Mesh;
	public Mesh Question_7_10Mesh;
	public Mesh Question_7_11Mesh;
	public Mesh Question_7_12Mesh;
	
	public Mesh Question_8_8Mesh;
	public Mesh Question_8_9Mesh;
	public Mesh Question_8_10Mesh;
	public Mesh Question_8_11Mesh;
	public Mesh Question_8_12Mesh;
	
	public Mesh Question_9_9Mesh;
	public Mesh Question_9_10Mesh;
	public Mesh Question_9_11Mesh;
	public Mesh Question_9_12Mesh;
	
	public Mesh Question_10_10Mesh;
	public Mesh Question_10_11Mesh;
	public Mesh Question_10_12Mesh;
	
	public Mesh Question_11_11Mesh;
	public Mesh Question_11_12Mesh;
	
	public Mesh Question_12_12Mesh;
	
	
	/// <summary>
	/// Textures mirror the mesh fields one for one, so each texture must go in the field with the
	/// same pair as its mesh, or the shared index pairs a mesh with the wrong picture.
	/// </summary>
	public Texture2D Question_3_3Tex;
	public Texture2D Question_3_4Tex;
	public Texture2D Question_3_5Tex;
	public Texture2D Question_3_6Tex;
	public Texture2D Question_3_7Tex;
	public Texture2D Question_3_8Tex;
	public Texture2D Question_3_9Tex;
	public Texture2D Question_3_10Tex;
	public Texture2D Question_3_11Tex;
	public Texture2D Question_3_12Tex;
	
	public Texture2D Question_4_3Tex;
	public Texture2D Question_4_4Tex;
	public Texture2D Question_4_5Tex;
	public Texture2D Question_4_6Tex;
	public Texture2D Question_4_7Tex;
	public Texture2D Question_4_8Tex;
	public Texture2D Question_4_9Tex;
	public Texture2D Question_4_10Tex;
	public Texture2D Question_4_11Tex;
	public Texture2D Question_4_12Tex;
	
	public Texture2D Question_5_5Tex;
	public Texture2D Question_5_6Tex;
	public Texture2D Question_5_7Tex;
	public Texture2D Question_5_8Tex;
	public Texture2D Question_5_9Tex;
	public Texture2D Question_5_10Tex;
	public Texture2D Question_5_11Tex;
	public Texture2D Question_5_12Tex;
	
	public Texture2D Question_6_6Tex;
	public Texture2D Question_6_7Tex;
	public Texture2D Question_6_8Tex;
	public Texture2D Question_6_9Tex;
	public Texture2D Question_6_10Tex;
	public Texture2D Question_6_11Tex;
	public Texture2D Question_6_12Tex;
	
	public Texture2D Question_7_7Tex;
	public Texture2D Question_7_8Tex;
	public Texture2D Question_7_9Tex;
	public Texture2D Question_7_10Tex;
	public Texture2D Question_7_11Tex;
	public Texture2D Question_7_12Tex;
	
	public Texture2D Question_8_8Tex;
	public Texture2D Question_8_9Tex;
	public Texture2D Question_8_10Tex;
	public Texture2D Question_8_11Tex;
	public Texture2D Question_8_12Tex;
	
	public Texture2D Question_9_9Tex;
	public Texture2D Question_9_10Tex;
	public Texture2D Question_9_11Tex;
	public Texture2D Question_9_12Tex;
	
	public Texture2D Question_10_10Tex;
	public Texture2D Question_10_11Tex;
	public Texture2D Question_10_12Tex;
	
	public Texture2D Question_11_11Tex;
	public Texture2D Question_11_12Tex;
	
	public Texture2D Question_12_12Tex;

	/// <summary>
	/// Both arrays are rebuilt in Awake, so anything assigned to them in the Inspector is replaced.
	/// An unassigned field leaves a null in its slot and does not shift later entries.
	/// </summary>
	public Mesh[] AllPictureMesh;
	public Texture2D[] AllPictureTex;
	
	
	/// <summary>
	/// Holds the instance whose Awake ran last; code that reads it before any Awake has run gets
	/// null.
	/// </summary>
	public static PictureMatContainer PictureMatContainerInstance;
	
	void Awake ()
	{
		PictureMatContainerInstance = this;
		
		// Worked indices: 3_3 is 0, 4_3 is 10, 5_5 is 20, 6_6 is 28, 7_7 is 35, 8_8 is 41, 9_9 is
		// 46, 10_10 is 50, 11_11 is 53 and 12_12 is 55, the last of 56. Adding or removing a pair
		// here shifts every later index.
		AllPictureMesh = new Mesh[]
		{
			Question_3_3Mesh,
			Question_3_4Mesh,
			Question_3_5Mesh,
			Question_3_6Mesh,
			
			Question_3_7Mesh,
			Question_3_8Mesh,
			Question_3_9Mesh,
			Question_3_10Mesh,
			
			Question_3_11Mesh,
			Question_3_12Mesh,
			Question_4_3Mesh,
			Question_4_4Mesh,
			
			Question_4_5Mesh,
			Question_4_6Mesh,
			Question_4_7Mesh,
			Question_4_8Mesh,
			
			Question_4_9Mesh,
			Question_4_10Mesh,
			Question_4_11Mesh,
			Question_4_12Mesh,
			
			Question_5_5Mesh,
			Question_5_6Mesh,
			Question_5_7Mesh,
			Question_5_8Mesh,
			
			Question_5_9Mesh,
			Question_5_10Mesh,
			Question_5_11Mesh,
			Question_5_12Mesh,
			
			Question_6_6Mesh,
			Question_6_7Mesh,
			Question_6_8Mesh,
			Question_6_9Mesh,
			
			Question_6_10Mesh,
			Question_6_11Mesh,
			Question_6_12Mesh,
			Question_7_7Mesh,
			
			Question_7_8Mesh,
			Question_7_9Mesh,
			Question_7_10Mesh,
			Question_7_11Mesh,
			
			Question_7_12Mesh,
			Question_8_8Mesh,
			Question_8_9Mesh,
			Question_8_10Mesh,
			
			Question_8_11Mesh,
			Question_8_12Mesh,
			Question_9_9Mesh,
			Question_9_10Mesh,
			
			Question_9_11Mesh,
			Question_9_12Mesh,
			Question_10_10Mesh,
			Question_10_11Mesh,
			
			Question_10_12Mesh,
			Question_11_11Mesh,
			Question_11_12Mesh,
			Question_12_12Mesh
		};
		
		// This list must use exactly the order of AllPictureMesh; any mismatch makes a shared
		// index return a texture for a different pair than the mesh.
		AllPictureTex = new Texture2D[]
		{
			Question_3_3Tex,
			Question_3_4Tex,
			Question_3_5Tex,
			Question_3_6Tex,
			
			Question_3_7Tex,
			Question_3_8Tex,
			Question_3_9Tex,
			Question_3_10Tex,
			
			Question_3_11Tex,
			Question_3_12Tex,
			Question_4_3Tex,
			Question_4_4Tex,
			
			Question_4_5Tex,
			Question_4_6Tex,
			Question_4_7Tex,
			Question_4_8Tex,
			
			Question_4_9Tex,
			Question_4_10Tex,
			Question_4_11Tex,
			Question_4_12Tex,
			
			Question_5_5Tex,
			Question_5_6Tex,
			Question_5_7Tex,
			Question_5_8Tex,
			
			Question_5_9Tex,
			Question_5_10Tex,
			Question_5_11Tex,
			Question_5_12Tex,
			
			Question_6_6Tex,
			Question_6_7Tex,
			Question_6_8Tex,
			Question_6_9Tex,
			
			Question_6_10Tex,
			Question_6_11Tex,
			Question_6_12Tex,
			Question_7_7Tex,
			
			Question_7_8Tex,
			Question_7_9Tex,
			Question_7_10Tex,
			Question_7_11Tex,
			
			Question_7_12Tex,
			Question_8_8Tex,
			Question_8_9Tex,
			Question_8_10Tex,
			
			Question_8_11Tex,
			Question_8_12Tex,
			Question_9_9Tex,
			Question_9_10Tex,
			
			Question_9_11Tex,
			Question_9_12Tex,
			Question_10_10Tex,
			Question_10_11Tex,
			
			Question_10_12Tex,
			Question_11_11Tex,
			Question_11_12Tex,
			Question_12_12Tex
		};
		
	}
}
