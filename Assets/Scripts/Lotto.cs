/// <summary>
/// Simulates a seven-number lottery. The first button draws the player's seven distinct numbers,
/// shows them and stores them in PlayerPrefs, and Start reloads them into s1–s7 and the n1–n7
/// labels. The second button toggles a quick-draw mode in which each OnGUI call draws a fresh
/// seven-number row into n1a–n7a and counts it in arvontakierros. A row is scored by how many of
/// its leading numbers are among s1–s7, and reaching the slider's required count mn stops the mode
/// and shows a voitto object. The chains numero1–numero6 and pnumero1–pnumero6 share the num array,
/// with each stage filling one slot.
/// </summary>
[System.Serializable]
public class Lotto : UnityEngine.MonoBehaviour {
	public UnityEngine.AudioClip clip;
	public UnityEngine.GUISkin skin;
	/// <summary>
	/// Scratch buffer for the current draw, overwritten by both chains; it needs at least seven
	/// elements, since the chains write indices 0 to 6.
	/// </summary>
	public int[] num;
	public UnityEngine.TextMesh n1;
	public UnityEngine.TextMesh n2;
	public UnityEngine.TextMesh n3;
	public UnityEngine.TextMesh n4;
	public UnityEngine.TextMesh n5;
	public UnityEngine.TextMesh n6;
	public UnityEngine.TextMesh n7;
	public UnityEngine.TextMesh n1a;
	public UnityEngine.TextMesh n2a;
	public UnityEngine.TextMesh n3a;
	public UnityEngine.TextMesh n4a;
	public UnityEngine.TextMesh n5a;
	public UnityEngine.TextMesh n6a;
	public UnityEngine.TextMesh n7a;
	/// <summary>
	/// The player's saved numbers, copied from PlayerPrefs keys "1"–"7" in Start and from num after
	/// each pick; every quick-draw row is scored against these seven.
	/// </summary>
	public int s1;
	public int s2;
	public int s3;
	public int s4;
	public int s5;
	public int s6;
	public int s7;
	/// <summary>
	/// 1 while quick-draw mode runs, which makes OnGUI call pnumero1; it is set back to 0 by the
	/// second button or by a win in pnumero6.
	/// </summary>
	public int arvo;
	public int first;
	public UnityEngine.GameObject voitto1;
	public UnityEngine.GameObject voitto2;
	public UnityEngine.GameObject voitto3;
	public UnityEngine.GameObject voitto4;
	public UnityEngine.GameObject voitto5;
	public UnityEngine.GameObject voitto6;
	public UnityEngine.GameObject voitto7;
	public UnityEngine.GameObject voitot;
	/// <summary>
	/// Number of quick-draw rows since the last pick; the first button resets it to 0 and pnumero6
	/// increments it.
	/// </summary>
	public int arvontakierros;
	public UnityEngine.TextMesh kierros;
	/// <summary>
	/// Required count of leading matches for a win, from 1 to 7; the slider sets it and s() stores
	/// it under the key Num.
	/// </summary>
	public int mn;
	public Lotto() {
		first = 1;
		mn = 7;
	}
	/// <summary>
	/// Stages the round count and the required match count in PlayerPrefs, for save() to write out.
	/// </summary>
	public virtual void s() {
		UnityEngine.PlayerPrefs.SetInt("Kierros", arvontakierros);
		UnityEngine.PlayerPrefs.SetInt("Num", mn);
	}
	public virtual void save() {
		UnityEngine.PlayerPrefs.Save();
	}
	public virtual void Start() {
		// GetInt returns 0 for a missing key, so on a first run mn, the round count and all seven
		// saved numbers start at 0.
		mn = UnityEngine.PlayerPrefs.GetInt("Num");
		arvontakierros = UnityEngine.PlayerPrefs.GetInt("Kierros");
		kierros.text = arvontakierros.ToString();
		s1 = UnityEngine.PlayerPrefs.GetInt("1");
		s2 = UnityEngine.PlayerPrefs.GetInt("2");
		s3 = UnityEngine.PlayerPrefs.GetInt("3");
		s4 = UnityEngine.PlayerPrefs.GetInt("4");
		s5 = UnityEngine.PlayerPrefs.GetInt("5");
		s6 = UnityEngine.PlayerPrefs.GetInt("6");
		s7 = UnityEngine.PlayerPrefs.GetInt("7");
		n1.text = s1.ToString();
		n2.text = s2.ToString();
		n3.text = s3.ToString();
		n4.text = s4.ToString();
		n5.text = s5.ToString();
		n6.text = s6.ToString();
		n7.text = s7.ToString();
	}
	public virtual void OnGUI() {
		UnityEngine.GUI.skin = skin;
		// The slider returns a float from 1 to 7 and the cast truncates it, so dragging to 3.8
		// gives mn = 3; since mn is passed back in on each call, the thumb snaps to whole numbers.
		mn = (int)UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 75, UnityEngine.Screen.height / 2 - 70, 150, 18), mn, 1, 7);
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 70, UnityEngine.Screen.height / 2 - 80, 200, 18), "Tarvitaan " + mn + " numeroa");
		// Picking new numbers restarts the round count at 0 and deactivates voitot along with all
		// its children.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 155, UnityEngine.Screen.height / 2 - 50, 145, 50), "Arvo Lotto-Numerot")) {
			UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
			this.numero1();
			arvontakierros = 0;
			kierros.text = arvontakierros.ToString();
			voitot.SetActiveRecursively(false);
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 8, UnityEngine.Screen.height / 2 - 50, 145, 50), "Pika-Arvonta")) {
			UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
			// This button toggles quick-draw mode; starting the mode also deactivates voitot and
			// its children.
			if (arvo == 0) {
				arvo = 1;
				voitot.SetActiveRecursively(false);
			}
			else {
				arvo = 0;
			}
		}
		// OnGUI runs once per GUI event, several times a frame, so quick-draw mode produces one
		// row per event until a win or the toggle clears arvo.
		if (arvo == 1) {
			this.pnumero1();
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) {
			UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
			UnityEngine.Application.Quit();
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Menu)) {
			UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
			// The Menu key reloads the current scene, which reruns Start and so reloads the saved
			// numbers and counts.
			UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
		}
	}
	/// <summary>
	/// First stage of the pick. Casting the float from Range truncates it, so 38.7 becomes 38. If
	/// the two values collide, both are redrawn by calling this method again; otherwise numero2
	/// fills the next slot.
	/// </summary>
	public virtual void numero1() {
		num[0] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		num[1] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[1] == num[0]) {
			this.numero1();
		}
		else {
			this.numero2();
		}
	}
	/// <summary>
	/// Each later stage redraws its own slot, by recursion, until it differs from every earlier
	/// slot, then calls the next stage, so the chain ends with seven distinct numbers in num[0] to
	/// num[6].
	/// </summary>
	public virtual void numero2() {
		num[2] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[2] == num[0] || num[2] == num[1]) {
			this.numero2();
		}
		else {
			this.numero3();
		}
	}
	public virtual void numero3() {
		num[3] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[3] == num[0] || num[3] == num[1] || num[3] == num[2]) {
			this.numero3();
		}
		else {
			this.numero4();
		}
	}
	public virtual void numero4() {
		num[4] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[4] == num[0] || num[4] == num[1] || num[4] == num[2] || num[4] == num[3]) {
			this.numero4();
		}
		else {
			this.numero5();
		}
	}
	public virtual void numero5() {
		num[5] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[5] == num[0] || num[5] == num[1] || num[5] == num[2] || num[5] == num[3] || num[5] == num[4]) {
			this.numero5();
		}
		else {
			this.numero6();
		}
	}
	public virtual void numero6() {
		num[6] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[6] == num[0] || num[6] == num[1] || num[6] == num[2] || num[6] == num[3] || num[6] == num[4] || num[6] == num[5]) {
			this.numero6();
		}
		else {
			// The labels, PlayerPrefs keys "1"–"7" and s1–s7 are written only once all seven slots
			// are distinct, so a half-finished pick is never shown.
			n1.text = num[0].ToString();
			n2.text = num[1].ToString();
			n3.text = num[2].ToString();
			n4.text = num[3].ToString();
			n5.text = num[4].ToString();
			n6.text = num[5].ToString();
			n7.text = num[6].ToString();
			UnityEngine.PlayerPrefs.SetInt("1", num[0]);
			UnityEngine.PlayerPrefs.SetInt("2", num[1]);
			UnityEngine.PlayerPrefs.SetInt("3", num[2]);
			UnityEngine.PlayerPrefs.SetInt("4", num[3]);
			UnityEngine.PlayerPrefs.SetInt("5", num[4]);
			UnityEngine.PlayerPrefs.SetInt("6", num[5]);
			UnityEngine.PlayerPrefs.SetInt("7", num[6]);
			s1 = num[0];
			s2 = num[1];
			s3 = num[2];
			s4 = num[3];
			s5 = num[4];
			s6 = num[5];
			s7 = num[6];
		}
	}
	/// <summary>
	/// The same distinct-draw chain as numero1–numero6, but it ends in pnumero6, which displays the
	/// row and scores it instead of storing it.
	/// </summary>
	public virtual void pnumero1() {
		num[0] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		num[1] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[1] == num[0]) {
			this.pnumero1();
		}
		else {
			this.pnumero2();
		}
	}
	public virtual void pnumero2() {
		num[2] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[2] == num[0] || num[2] == num[1]) {
			this.pnumero2();
		}
		else {
			this.pnumero3();
		}
	}
	public virtual void pnumero3() {
		num[3] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[3] == num[0] || num[3] == num[1] || num[3] == num[2]) {
			this.pnumero3();
		}
		else {
			this.pnumero4();
		}
	}
	public virtual void pnumero4() {
		num[4] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[4] == num[0] || num[4] == num[1] || num[4] == num[2] || num[4] == num[3]) {
			this.pnumero4();
		}
		else {
			this.pnumero5();
		}
	}
	public virtual void pnumero5() {
		num[5] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[5] == num[0] || num[5] == num[1] || num[5] == num[2] || num[5] == num[3] || num[5] == num[4]) {
			this.pnumero5();
		}
		else {
			this.pnumero6();
		}
	}
	public virtual void pnumero6() {
		num[6] = ((int)(UnityEngine.Random.Range(1f, 39f)));
		if (num[6] == num[0] || num[6] == num[1] || num[6] == num[2] || num[6] == num[3] || num[6] == num[4] || num[6] == num[5]) {
			this.pnumero6();
		}
		else {
			n1a.text = num[0].ToString();
			n2a.text = num[1].ToString();
			n3a.text = num[2].ToString();
			n4a.text = num[3].ToString();
			n5a.text = num[4].ToString();
			n6a.text = num[5].ToString();
			n7a.text = num[6].ToString();
			// Each completed row counts as one round, whether it wins or not.
			arvontakierros++;
			kierros.text = arvontakierros.ToString();
			// Levels are tested in rising order starting from mn. Level k wins when num[0] to
			// num[k-1] each equal one of s1–s7; only those leading slots count. Any level that
			// passes means every lower level from mn up passed too, so each later block switches
			// off the displays below it, and only the highest level reached stays shown.
			if (mn == 1) {
				if (num[0] == s1 || num[0] == s2 || num[0] == s3 || num[0] == s4 || num[0] == s5 || num[0] == s6 || num[0] == s7) {
					// Setting arvo to 0 stops quick-draw at the next OnGUI call, which leaves the
					// winning row on screen.
					arvo = 0;
					UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
					voitto1.SetActiveRecursively(true);
				}
			}
			if (mn <= 2) {
				if (num[0] == s1 || num[0] == s2 || num[0] == s3 || num[0] == s4 || num[0] == s5 || num[0] == s6 || num[0] == s7) {
					if (num[1] == s1 || num[1] == s2 || num[1] == s3 || num[1] == s4 || num[1] == s5 || num[1] == s6 || num[1] == s7) {
						arvo = 0;
						UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
						voitto1.SetActiveRecursively(false);
						voitto2.SetActiveRecursively(true);
					}
				}
			}
			// Example: with mn = 3 and saved numbers 4, 9, 15, 22, 30, 33, 37, the row 9, 33, 4,
			// 18, … skips the mn == 1 and mn <= 2 blocks, passes level 3 and fails level 4 at 18,
			// so voitto3 stays shown and the mode stops.
			if (mn <= 3) {
				if (num[0] == s1 || num[0] == s2 || num[0] == s3 || num[0] == s4 || num[0] == s5 || num[0] == s6 || num[0] == s7) {
					if (num[1] == s1 || num[1] == s2 || num[1] == s3 || num[1] == s4 || num[1] == s5 || num[1] == s6 || num[1] == s7) {
						if (num[2] == s1 || num[2] == s2 || num[2] == s3 || num[2] == s4 || num[2] == s5 || num[2] == s6 || num[2] == s7) {
							arvo = 0;
							UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
							voitto1.SetActiveRecursively(false);
							voitto2.SetActiveRecursively(false);
							voitto3.SetActiveRecursively(true);
						}
					}
				}
			}
			if (mn <= 4) {
				if (num[0] == s1 || num[0] == s2 || num[0] == s3 || num[0] == s4 || num[0] == s5 || num[0] == s6 || num[0] == s7) {
					if (num[1] == s1 || num[1] == s2 || num[1] == s3 || num[1] == s4 || num[1] == s5 || num[1] == s6 || num[1] == s7) {
						if (num[2] == s1 || num[2] == s2 || num[2] == s3 || num[2] == s4 || num[2] == s5 || num[2] == s6 || num[2] == s7) {
							if (num[3] == s1 || num[3] == s2 || num[3] == s3 || num[3] == s4 || num[3] == s5 || num[3] == s6 || num[3] == s7) {
								arvo = 0;
								UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
								voitto1.SetActiveRecursively(false);
								voitto2.SetActiveRecursively(false);
								voitto3.SetActiveRecursively(false);
								voitto4.SetActiveRecursively(true);
							}
						}
					}
				}
			}
			if (mn <= 5) {
				if (num[0] == s1 || num[0] == s2 || num[0] == s3 || num[0] == s4 || num[0] == s5 || num[0] == s6 || num[0] == s7) {
					if (num[1] == s1 || num[1] == s2 || num[1] == s3 || num[1] == s4 || num[1] == s5 || num[1] == s6 || num[1] == s7) {
						if (num[2] == s1 || num[2] == s2 || num[2] == s3 || num[2] == s4 || num[2] == s5 || num[2] == s6 || num[2] == s7) {
							if (num[3] == s1 || num[3] == s2 || num[3] == s3 || num[3] == s4 || num[3] == s5 || num[3] == s6 || num[3] == s7) {
								if (num[4] == s1 || num[4] == s2 || num[4] == s3 || num[4] == s4 || num[4] == s5 || num[4] == s6 || num[4] == s7) {
									arvo = 0;
									UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
									voitto1.SetActiveRecursively(false);
									voitto2.SetActiveRecursively(false);
									voitto3.SetActiveRecursively(false);
									voitto4.SetActiveRecursively(false);
									voitto5.SetActiveRecursively(true);
								}
							}
						}
					}
				}
			}
			if (mn <= 6) {
				if (num[0] == s1 || num[0] == s2 || num[0] == s3 || num[0] == s4 || num[0] == s5 || num[0] == s6 || num[0] == s7) {
					if (num[1] == s1 || num[1] == s2 || num[1] == s3 || num[1] == s4 || num[1] == s5 || num[1] == s6 || num[1] == s7) {
						if (num[2] == s1 || num[2] == s2 || num[2] == s3 || num[2] == s4 || num[2] == s5 || num[2] == s6 || num[2] == s7) {
							if (num[3] == s1 || num[3] == s2 || num[3] == s3 || num[3] == s4 || num[3] == s5 || num[3] == s6 || num[3] == s7) {
								if (num[4] == s1 || num[4] == s2 || num[4] == s3 || num[4] == s4 || num[4] == s5 || num[4] == s6 || num[4] == s7) {
									if (num[5] == s1 || num[5] == s2 || num[5] == s3 || num[5] == s4 || num[5] == s5 || num[5] == s6 || num[5] == s7) {
										arvo = 0;
										UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
										voitto1.SetActiveRecursively(false);
										voitto2.SetActiveRecursively(false);
										voitto3.SetActiveRecursively(false);
										voitto4.SetActiveRecursively(false);
										voitto5.SetActiveRecursively(false);
										voitto6.SetActiveRecursively(true);
									}
								}
							}
						}
					}
				}
			}
			if (mn <= 7) {
				if (num[0] == s1 || num[0] == s2 || num[0] == s3 || num[0] == s4 || num[0] == s5 || num[0] == s6 || num[0] == s7) {
					if (num[1] == s1 || num[1] == s2 || num[1] == s3 || num[1] == s4 || num[1] == s5 || num[1] == s6 || num[1] == s7) {
						if (num[2] == s1 || num[2] == s2 || num[2] == s3 || num[2] == s4 || num[2] == s5 || num[2] == s6 || num[2] == s7) {
							if (num[3] == s1 || num[3] == s2 || num[3] == s3 || num[3] == s4 || num[3] == s5 || num[3] == s6 || num[3] == s7) {
								if (num[4] == s1 || num[4] == s2 || num[4] == s3 || num[4] == s4 || num[4] == s5 || num[4] == s6 || num[4] == s7) {
									if (num[5] == s1 || num[5] == s2 || num[5] == s3 || num[5] == s4 || num[5] == s5 || num[5] == s6 || num[5] == s7) {
										if (num[6] == s1 || num[6] == s2 || num[6] == s3 || num[6] == s4 || num[6] == s5 || num[6] == s6 || num[6] == s7) {
											arvo = 0;
											UnityEngine.AudioSource.PlayClipAtPoint(clip, UnityEngine.Camera.main.transform.position);
											voitto1.SetActiveRecursively(false);
											voitto2.SetActiveRecursively(false);
											voitto3.SetActiveRecursively(false);
											voitto4.SetActiveRecursively(false);
											voitto5.SetActiveRecursively(false);
											voitto6.SetActiveRecursively(false);
											voitto7.SetActiveRecursively(true);
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Once called, schedules s() every 4 seconds and save() every 15 seconds, both starting at
	/// once, so the round count and mn are written to disk periodically rather than on each change.
	/// </summary>
	public virtual void Main() {
		this.InvokeRepeating("s", 0, 4);
		this.InvokeRepeating("save", 0, 15);
	}
}
