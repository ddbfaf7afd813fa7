/*
 * Each public method takes no arguments and assigns one of nine materials set in the Inspector to
 * this object's renderer, so the methods can be bound directly as button callbacks.
 */
using UnityEngine;

public class jersey : MonoBehaviour {

	public Material atletico;
	public Material besiktas;
	public Material fener;
	public Material gs;
	public Material barca;
	public Material turkiye;
	public Material real;
	public Material grili;
	public Material giresun;

	public void Atletico() {
		// Assigning through material changes only this renderer; other objects that used the old
		// material keep it.
		transform.GetComponent<Renderer> ().material = atletico;
	}

	public void Besiktas() {
		transform.GetComponent<Renderer> ().material = besiktas;
	}

	public void Fener() {
		transform.GetComponent<Renderer> ().material = fener;
	}

	public void Gs() {
		transform.GetComponent<Renderer> ().material = gs;
	}

	public void Barca() {
		transform.GetComponent<Renderer> ().material = barca;
	}

	public void Turkiye() {
		transform.GetComponent<Renderer> ().material = turkiye;
	}

	public void Real() {
		transform.GetComponent<Renderer> ().material = real;
	}

	public void Grili() {
		transform.GetComponent<Renderer> ().material = grili;
	}

	public void Giresun() {
		transform.GetComponent<Renderer> ().material = giresun;
	}
}
