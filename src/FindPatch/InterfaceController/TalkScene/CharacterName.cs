/*
 * Character name display: set the name text, hide it or show it.
 */
using UnityEngine;

public interface ICharacterName {
	void SetName (string name);
	void Hide ();
	void Show ();
}
