/*
 * Wardrobe display kinds: hangers for clothes, and boards for accessories and shoes.
 */
using UnityEngine;
public enum ShowerType
{
	ClothHanger,
	PantsHanger,
	SuitHanger,
	CoatHanger,
	Shoeboards,
	Sockboards,
	Bagboards,
	Earringboards,
	Necklaceboards,
	Glovesboards,
	Headboards,
	Faceboards,
	Hatboards,
	Beltboards
}
