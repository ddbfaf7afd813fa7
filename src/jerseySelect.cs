/*
 * Retextures a shared jersey material from a dropdown choice. Change reads the dropdown's
 * zero-based index and assigns one of 29 textures as the material's main texture. Because the
 * material asset itself changes, every object that uses it shows the new kit.
 */
using UnityEngine;
using UnityEngine.UI;

public class jerseySelect : MonoBehaviour {

	public Dropdown list;
	/// <summary>
	/// This is a material reference, not a renderer, so every renderer that uses this material
	/// changes with it.
	/// </summary>
	public Material jersey;

	public Texture algeria, argentina, austria, australia, belgium, brazil, cameroon, chile, colombia, cote, crotia, ecuador, 
	england, france, germany, greece, italy, japan, mexico, netherland, portugal, russia, southkorea, spain, 
	switzerland, turkey, ukraine, uruguay, usa;


	/// <summary>
	/// Indices 0 to 28 follow the order in which the texture fields are declared. Indices 9 and 10
	/// and 26 to 28 are listed out of order, but they still map to cote, crotia, ukraine, uruguay
	/// and usa.
	/// </summary>
	public void Change () {
		// Example: index 5 selects brazil. An index of 29 or higher matches no branch and leaves
		// the texture as it was.
		if	(list.value == 0) jersey.mainTexture = algeria;
		else if (list.value== 1) jersey.mainTexture = argentina;
		else if (list.value == 2) jersey.mainTexture = austria;
		else if (list.value == 3) jersey.mainTexture = australia;
		else if (list.value == 4) jersey.mainTexture = belgium;
		else if (list.value == 5) jersey.mainTexture = brazil;

		else if (list.value == 6) jersey.mainTexture = cameroon;
		else if (list.value == 7) jersey.mainTexture = chile;
		else if (list.value == 8) jersey.mainTexture = colombia;
		else if (list.value == 10) jersey.mainTexture = crotia;
		else if (list.value == 9) jersey.mainTexture = cote;
		else if (list.value == 11) jersey.mainTexture = ecuador;

		else if (list.value == 12) jersey.mainTexture = england;
		else if (list.value == 13) jersey.mainTexture = france;
		else if (list.value == 14) jersey.mainTexture = germany;
		else if (list.value == 15) jersey.mainTexture = greece;
		else if (list.value == 16) jersey.mainTexture = italy;
		else if (list.value == 17) jersey.mainTexture = japan;

		else if (list.value == 18) jersey.mainTexture = mexico;
		else if (list.value == 19) jersey.mainTexture = netherland;
		else if (list.value == 20) jersey.mainTexture = portugal;
		else if (list.value == 21) jersey.mainTexture = russia;
		else if (list.value == 22) jersey.mainTexture = southkorea;
		else if (list.value == 23) jersey.mainTexture = spain;

		else if (list.value == 24) jersey.mainTexture = switzerland;
		else if (list.value == 25) jersey.mainTexture = turkey;
		else if (list.value == 27) jersey.mainTexture = uruguay;
		else if (list.value == 28) jersey.mainTexture = usa;
		else if (list.value == 26) jersey.mainTexture = ukraine;
	}

}
