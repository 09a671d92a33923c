using UnityEngine;

/// <summary>
/// Lets a tool be dragged. Dropped inside the bounds of its dragValuesContainer (as they were when
/// Drag was added), the tool takes its place, Drag removes itself and the step named by i_val is
/// sent up the tool's parents; dropped elsewhere, it goes back to where the drag began.
/// </summary>
public class Drag : MonoBehaviour {

	dragValuesContainer values;
	float Gx, Lx, Gy, Ly;
	Vector3 pos;
	int i_val;
	bool rect2cont;

	void Awake () {
		values = GetComponent<dragValuesContainer> ();
		if (values) {
			Gx = values.Gx;
			Lx = values.Lx;
			Gy = values.Gy;
			Ly = values.Ly;
			pos = values.pos;
			i_val = values.i_val;
			rect2cont = values.rect2cont;
		}
	}

	void OnMouseDown () {
		GameManager.Instance.is_old_position = transform.position;
	}

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}

	void OnMouseUp () {
		// A tool with no values (the spray) is simply moved.
		if (!values)
			return;
		Vector3 p = transform.position;
		if (Gx < p.x && p.x < Lx && Gy < p.y && p.y < Ly) {
			transform.position = pos;
			GetComponent<BoxCollider> ().enabled = false;
			Destroy (this);
			gameObject.SendMessageUpwards (Step ());
		} else {
			transform.position = GameManager.Instance.is_old_position;
		}
	}

	string Step () {
		switch (i_val) {
		case 1: return "tool1working";
		case 2: return rect2cont ? "working_rect_1" : "working_rect_2";
		case 3: return "SetObj_buton";
		case 4: return "cottonToolWorking";
		case 5: return "activeNextObj";
		case 6: return "bandToolBtnWork";
		case 7: return "move_drTray";
		case 8: return "shugar_MachineWork";
		default: return null;
		}
	}
}
