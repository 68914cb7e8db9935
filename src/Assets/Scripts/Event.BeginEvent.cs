/*
 * Runs one scripted scene per value of EventNumber as a coroutine: plain dialogue, shops,
 * cutscenes, fight triggers and end-of-route scenes. Each branch takes the dialogue text, its box
 * and the speaker icon from fixed Canvas children, starts ManageText_Event.FilterText on a pair of
 * indexes into text_Array, and then polls the shared canContinue flag once per frame. It clears
 * that flag again before the next step. Prompt branches show Canvas child 7, set shopClickYes to
 * the sentinel 2 and wait until it leaves 2, acting on 1 for yes and 0 for no. One-time outcomes
 * are kept as strings in the player's certainOnceOnlyObjects array, where "-" marks a free slot.
 * Many branches end by hiding the box, clearing ManageDetection.textRunning and setting canMove
 * back to true, and every path that reaches the end re-enables inventory use and the Z press.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public partial class Event : MonoBehaviour
{
	/// <summary>
	/// Runs as a coroutine, so yield return null pauses until the next frame and WaitForSeconds
	/// pauses for scaled game time. Each if block below tests EventNumber on its own, not as an
	/// else-if chain. When a block finishes, control drops through the remaining tests to the two
	/// lines at the very end. Nothing in this method assigns EventNumber.
	/// </summary>
	IEnumerator beginEvent()
	{
		// Canvas children are taken by position: 2 is the dialogue text, 0 the box behind it and 3
		// the speaker icon. Later branches also use child 5 for ManageBattle, child 7 for the
		// yes/no prompt and child 11 for the tape menu. Reordering the Canvas hierarchy silently
		// swaps these objects.
		text = GameObject.Find("Canvas").transform.GetChild(2).gameObject;
		Text_box = GameObject.Find("Canvas").transform.GetChild(0).gameObject;
		// The icon is driven only through its Animator's "character" and "next" integers and, in a
		// few branches, by switching its Image and Animator on and off.
		icon = GameObject.Find ("Canvas").transform.GetChild(3).gameObject;

		//EntryZone
		if (EventNumber == 0)
		{
			// EventNumber 0 is shared by many objects and splits on this object's own name. "r_006
			// dummy_collision" gets the scripted scene in the else branch, "rs_001 Lamp" and
			// "rs_009 Grillby" get their own checks, and any other name plays its whole text.
			if(this.gameObject.name != "r_006 dummy_collision")
			{
				if (this.gameObject.name != "rs_001 Lamp")
				{
					if (this.gameObject.name != "rs_009 Grillby")
					{
						FormatTextNoIcon ();
						// Objects named "rw_003 Flower", or whose name starts with '#', get
						// FormatAllUpNoIcon on top of FormatTextNoIcon. Every other plain object
						// keeps the first layout only, and FormatAllDown in the shared cleanup
						// runs for all of them.
						if(this.gameObject.name == "rw_003 Flower" || this.gameObject.name[0].Equals('#'))
						{
							FormatAllUpNoIcon ();
						}

						text.SetActive (true);
						Text_box.SetActive (true);

						// The clip on the text object's AudioSource is chosen per speaker before
						// each text. It comes from this object's own sounds array, so index 0 here
						// means this object's first clip.
						text.GetComponent<AudioSource>().clip = sounds[0];
						// ResetText and FilterText are always called as a pair: ResetText gets one
						// index, and FilterText gets text_Array, this object and a second index.
						// Here the pair is 0 and text_Array.Length - 1, the highest index the
						// array has. For a five-entry array that is 0 and 4.
						text.GetComponent<ManageText_Event>().ResetText(0);
						// The FilterText coroutine is started from this component, not from the
						// text object. Unity stops it if this object is destroyed or this
						// component is disabled.
						StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, text_Array.Length - 1));

						// canContinue is cleared right before polling, and nothing in this method
						// sets it true during this wait. The loop therefore ends only when other
						// code does, and FilterText is the call that receives this object. The
						// flag is checked once per frame.
						canContinue = false;
						while(!canContinue)
						{
							yield return null;
						}
					}

					else if (this.gameObject.name == "rs_009 Grillby")
					{
						// Scans every slot of the player's certainOnceOnlyObjects for "rs_008
						// Sans", the exact string the EventNumber 17 branch writes at its end. The
						// loop does not stop at a match, so it always walks the whole array. It
						// calls GameObject.Find twice per slot.
						bool haveNotFoughtSans = true;
						for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
						{
							if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rs_008 Sans")
								haveNotFoughtSans = false;
						}

						// Before "rs_008 Sans" is recorded, the text depends on PacifistActs.
						// After it is recorded, only the single entry 11 is shown, whatever the
						// counter holds.
						if (haveNotFoughtSans)
						{
							// PacifistActs above 1 unlocks a three-part talk: indexes 0 to 5, then
							// 8 to 10, then 12 alone. With a value of 1 or less, the talk is 0 to
							// 7. For example, 2 gives the long version and 1 the short one.
							if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().PacifistActs > 1)
							{
								FormatTextNoIcon ();
								text.SetActive (true);
								Text_box.SetActive (true);

								text.GetComponent<AudioSource>().clip = sounds[0];
								text.GetComponent<ManageText_Event> ().ResetText (0);
								// The first part covers entries 0 to 5. Entries 6 and 7 are used
								// only by the shorter talk in the else branch.
								StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));

								canContinue = false;
								while (!canContinue) {
									yield return null;
								}

								// The later parts reuse the box, which is still visible, so only
								// ResetText and FilterText are called again. Each part clears
								// canContinue right after starting its text.
								text.GetComponent<ManageText_Event> ().ResetText (8);
								StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 10));

								canContinue = false;
								while (!canContinue) {
									yield return null;
								}

								// The clip is swapped before ResetText(12), so the last entry
								// plays with sounds[1] while the first two parts used sounds[0].
								text.GetComponent<AudioSource>().clip = sounds[1];

								text.GetComponent<ManageText_Event> ().ResetText (12);
								StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 12));

								canContinue = false;
								while (!canContinue) {
									yield return null;
								}
							}
							else
							{
								FormatTextNoIcon ();
								text.SetActive (true);
								Text_box.SetActive (true);

								text.GetComponent<AudioSource>().clip = sounds[0];
								
								text.GetComponent<ManageText_Event> ().ResetText (0);
								// The shorter talk runs from 0 to 7 in one part, with the same
								// clip as the first part of the long talk.
								StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));

								canContinue = false;
								while (!canContinue) {
									yield return null;
								}
							}
						}

						else 
						{
							FormatTextNoIcon ();
							text.SetActive (true);
							Text_box.SetActive (true);

							text.GetComponent<AudioSource>().clip = sounds[0];
							text.GetComponent<ManageText_Event> ().ResetText (11);
							// After Sans is recorded, the pair is 11 and 11, one entry.
							StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 11));
							
							canContinue = false;
							while (!canContinue) {
								yield return null;
							}
						}
					}
				}

				else if (this.gameObject.name == "rs_001 Lamp")
				{
					// The lamp reads the same PacifistActs counter as Grillby. Above 1 it shows
					// entry 0 with sounds[0]; otherwise it shows entry 1 with sounds[1]. Both use
					// the raised no-icon layout.
					if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().PacifistActs > 1)
					{
						FormatTextNoIcon ();
						FormatAllUpNoIcon ();
						text.SetActive (true);
						Text_box.SetActive (true);

						text.GetComponent<AudioSource>().clip = sounds[0];
						text.GetComponent<ManageText_Event>().ResetText(0);
						StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
						
						canContinue = false;
						while(!canContinue)
						{
							yield return null;
						}
					}

					else
					{
						FormatTextNoIcon ();
						FormatAllUpNoIcon ();
						text.SetActive (true);
						Text_box.SetActive (true);

						text.GetComponent<AudioSource>().clip = sounds[1];
						text.GetComponent<ManageText_Event>().ResetText(1);
						StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
						
						canContinue = false;
						while(!canContinue)
						{
							yield return null;
						}
					}
				}
			}

			else
			{
				// The dummy scene plays only while "dummy" is absent from certainOnceOnlyObjects.
				// Once the key is present, this branch shows nothing and goes straight to the
				// shared cleanup below.
				bool haveNotPlayed = true;
				for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
				{
					if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "dummy")
						haveNotPlayed = false;
				}

				if (haveNotPlayed)
				{
					// Music is paused, not stopped, so resumeTrack near the end of this scene
					// continues the same track.
					GameObject.Find ("Music").GetComponent<MusicControl> ().pauseTrack ();
					yield return new WaitForSeconds(1f);
					// The dummy collision object is looked up again by name even though this
					// object has that name. GameObject.Find returns the first active object it
					// finds with the name, which may be this one or another.
					GameObject.Find ("r_006 dummy_collision").transform.GetChild(0).gameObject.SetActive(true);
					GetComponent<AudioSource> ().clip = sounds[1]; GetComponent<AudioSource>().Play();
					// The waits follow the clip lengths: sounds[1] plus 0.5 s, sounds[3] plus 1 s,
					// and sounds[2] plus 0.2 s and a further 2 s. Swapping a clip changes the
					// pacing with no code change. A 1.5 s sounds[1] gives a 2.0 s pause here.
					yield return new WaitForSeconds(sounds[1].length + 0.5f);

					// "dummy_image" must be active when this runs, because GameObject.Find does
					// not return inactive objects. Its sprite becomes sprites[0] while sounds[3]
					// plays.
					GameObject.Find ("dummy_image").GetComponent<SpriteRenderer> ().sprite = sprites [0];
					GetComponent<AudioSource>().clip = sounds[3]; GetComponent<AudioSource>().Play();
					yield return new WaitForSeconds(sounds[3].length);

					yield return new WaitForSeconds(1f);
					// Child 1 of the dummy collision object is activated first and then has its
					// legacy Animation played. The Animation on "dummy_image" starts in the same
					// frame.
					GameObject.Find ("r_006 dummy_collision").transform.GetChild(1).gameObject.SetActive(true);
					GameObject.Find ("r_006 dummy_collision").transform.GetChild(1).gameObject.GetComponent<Animation> ().Play();
					GameObject.Find ("dummy_image").GetComponent<Animation> ().Play();
					
					// The object named "dummy_LeftRight Border" is destroyed while the animations
					// run. Nothing later in this method looks it up again.
					Destroy(GameObject.Find ("dummy_LeftRight Border"));

					GetComponent<AudioSource>().clip = sounds[2]; GetComponent<AudioSource>().Play();
					yield return new WaitForSeconds(sounds[2].length + 0.2f);

					yield return new WaitForSeconds(2f);

					FormatTextNoIcon();
					text.SetActive (true);
					Text_box.SetActive (true);
					text.GetComponent<ManageText_Event>().ResetText(0);
					// No clip is assigned in this branch, so this text plays with whatever clip
					// the text object's AudioSource already holds. Its range runs from 0 to the
					// last index of text_Array.
					StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, text_Array.Length - 1));

					canContinue = false;
					while(!canContinue)
					{
						yield return null;
					}

					// PacifistActs drops by one here. The lamp and Grillby compare it with 1, the
					// golden flower with 2, and the end of EventNumber 49 checks for exactly -1.
					GameObject.Find ("Player").GetComponent<ManagePlayer>().PacifistActs --;
					GameObject player = GameObject.Find ("Player");
					// Writes "dummy" into the first slot holding "-" and sets q to Length to end
					// the loop, so only one slot is used. If no slot holds "-", nothing is
					// recorded.
					for (int q = 0; q < player.GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
					{
						if(player.GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "-")
						{
							player.GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] = "dummy";
							q = player.GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length;
						}
					}
					
					GameObject.Find ("Music").GetComponent<MusicControl> ().resumeTrack ();
					
					// Destroy is carried out after the current frame's update. The shared cleanup
					// lines after this block therefore still run in this same pass, because no
					// yield comes between them.
					Destroy (this.gameObject);
				}
			}	
			
			// Shared cleanup for every EventNumber 0 object. It restores the layout, hides the
			// box, clears textRunning on the Detection object, and gives the player movement and
			// all four direction flags back.
			FormatAllDown();
			HideAll ();
			// Clearing textRunning on the Detection object lets the player start the next
			// interaction. The branches that never clear it are mostly the ones that destroy their
			// own object.
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			
			// The four direction flags are restored one by one alongside canMove. This branch sets
			// them all true even if it never changed them.
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canR = true;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canL = true;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canU = true;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canD = true;
		}

		//Flowey Event
		if (EventNumber == 1)
		{
			// The Flowey event writes "flowey_dust" into the first free "-" slot before anything
			// plays, so the key exists even if the scene is left partway.
			for (int k = 0; k < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; k++) 
			{
				if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [k] == "-"){
					// The slot is overwritten, and k is set to Length so the loop ends after the
					// first free slot.
					GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [k] = "flowey_dust";
					k = GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length;
				}
			}
			
			// PlayerDirection 0 is set on the player's Animator before the 2 s wait.
			GameObject.Find ("Player").GetComponent<Animator> ().SetInteger("PlayerDirection", 0);
			
			//Wait 2 seconds
			yield return new WaitForSeconds (2f);
			
			//Default Settings
			canContinue = false;
			FormatTextNoIcon ();
			text.SetActive(true);
			Text_box.SetActive(true);
			
			// The sequence uses four clips on the text object: sounds[0] and sounds[3] for the
			// plain-box lines, and sounds[1] for the lines with the icon.
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event> ().ResetText (0);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Exit Machine
			canContinue = false;
			// Between the first two lines the box is hidden for 3 s. The text object is then
			// reactivated without calling FormatTextNoIcon again, so the earlier layout stays in
			// force.
			HideAll();
			yield return new WaitForSeconds (3f);
			
			//Default Settings
			text.SetActive(true);
			Text_box.SetActive(true);
			
			text.GetComponent<ManageText_Event> ().ResetText (1);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Exit Machine
			canContinue = false;
			
			HideAll();
			
			yield return new WaitForSeconds (1f);
			// After 1 s, animSprite's Animator gets character 1 and the music moves to track 2.
			// stopTrack is called before startTrack.
			animSprite.GetComponent<Animator>().SetInteger("character", 1);
			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
			GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (2);

			// No text is started before this wait, so canContinue has to be set true by code
			// outside this method before the Flowey part begins.
			while (!canContinue) {
				yield return null;
			}

			//Flowey Emerges
			canContinue = false;
			
			// The "Flowey" object's own Animation plays, and its children 0 and 1 are activated
			// and played in the same frame. The 2 s wait lets them run before the text comes up.
			GameObject.Find ("Flowey").gameObject.GetComponent<Animation>().Play();
			GameObject.Find ("Flowey").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("Flowey").transform.GetChild (0).gameObject.GetComponent<Animation> ().Play ();
			GameObject.Find ("Flowey").transform.GetChild (1).gameObject.SetActive (true);
			GameObject.Find ("Flowey").transform.GetChild (1).gameObject.GetComponent<Animation> ().Play ();
			
			yield return new WaitForSeconds (2f);
			
			//Show Text
			text.GetComponent<AudioSource>().clip = sounds[1];
			
			ShowAll();
			
			// ShowAll and FormatTextIcon are used instead of the two SetActive calls because this
			// line shows the icon. The icon Animator's "next" is set to 0 before the text starts.
			FormatTextIcon();
			icon.GetComponent<Animator>().SetInteger("next", 0);
			
			text.GetComponent<ManageText_Event> ().ResetText (2);
			// This call covers entries 2 to 12, and the next lines continue at 13.
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 12));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Default Settings
			canContinue = false;
			
			HideAll();
			
			GetComponent<AudioSource>().clip = sounds[2]; GetComponent<AudioSource>().Play();
			
			// Waits exactly the length of the clip just assigned, so the next line appears as
			// sounds[2] ends.
			yield return new WaitForSeconds (GetComponent<AudioSource>().clip.length);
			
			//Show Text
			text.GetComponent<AudioSource>().clip = sounds[3];
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event> ().ResetText (13);
			// Entry 13 plays on its own with sounds[3] and the no-icon layout. ShowAll then brings
			// the icon back for the following parts.
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 13));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Default Settings
			canContinue = false;
			
			ShowAll();
			
			FormatTextIcon();
			icon.GetComponent<Animator>().SetInteger("next", 0);
			
			//Show Text
			text.GetComponent<AudioSource>().clip = sounds[1];
			
			text.GetComponent<ManageText_Event> ().ResetText (14);
			// The next two parts run back to back without hiding the box: entries 14 to 22, then
			// 30 to 31 with the same clip. Entries 23, 24 to 27 and 28 follow later, in that
			// order.
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 22));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Default Settings
			canContinue = false;

			//Show Text
			text.GetComponent<ManageText_Event> ().ResetText (30);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 31));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Default Settings
			canContinue = false;
			
			// The icon is switched off directly so that entry 23 shows with FormatTextNoIcon and
			// sounds[3].
			icon.SetActive(false);
			
			FormatTextNoIcon();
			
			//Show Text
			text.GetComponent<AudioSource>().clip = sounds[3];
			
			text.GetComponent<ManageText_Event> ().ResetText (23);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 23));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Default Settings
			canContinue = false;

			HideAll();

			// The box stays hidden for 2 s before the icon layout and sounds[1] return for entries
			// 24 to 27.
			yield return new WaitForSeconds (2f);
			
			ShowAll();
			
			FormatTextIcon();
			
			//Show Text
			text.GetComponent<AudioSource>().clip = sounds[1];
			text.GetComponent<ManageText_Event> ().ResetText (24);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 27));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Default Settings
			canContinue = false;
			HideAll();
			// animSprite "next" 1 is set after the box is hidden. The music stops 4.4 s later,
			// followed by 2 s of silence before the last line.
			animSprite.GetComponent<Animator>().SetInteger("next", 1);
			
			yield return new WaitForSeconds (4.4f);

			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();

			yield return new WaitForSeconds (2f);

			//Show Text
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			//Show Text
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event> ().ResetText (28);
			// Entry 28 is shown with sounds[0], the first clip again.
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 28));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Default Settings
			canContinue = false;
			
			HideAll();

			// Hands off to waitForEvent as a separate coroutine started from this component. The
			// branch returns movement but leaves textRunning on the Detection object untouched.
			StartCoroutine (waitForEvent ());

			// animSprite is put back to character 0 in the same frame that movement returns.
			animSprite.GetComponent<Animator>().SetInteger("character", 0);
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Part 3 Shop
		if (EventNumber == 2)
		{
			// onYes is set true at the start of each prompt branch and is never read in this
			// method.
			onYes = true;

			// foundIt starts true and turns false when "r_010 Monster" is already recorded, so
			// true means the candy has not been bought yet.
			bool foundIt = true;

			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			// The clip is set once for the whole shop. Every text in this branch uses sounds[0].
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "r_010 Monster")
					foundIt = false;
			}

			//Part 1
			if (foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (0);
				// Entry 0 is the offer line. Entry 1 is skipped, and entry 2 serves both as the
				// thanks and as the text for a return visit.
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				
				//Ask Player
				GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);

				// shopClickYes is set to the sentinel 2 after Canvas child 7, the yes/no prompt,
				// is shown. The loop waits until something else writes another value. Only 1 and 0
				// are acted on below; any other value skips both.
				shopClickYes = 2;

				while (shopClickYes == 2) 
				{
					yield return null;
				}
				
				// The prompt is hidden again before the answer is handled, whatever the answer is.
				GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
				
				//Bought
				if (shopClickYes == 1) 
				{
					// didFind is cleared before AttemptToAddPlayerItem, so the check below sees
					// only what that call leaves in it. If it stays false, no key is written and
					// the candy stays visible.
					didFind = false;
					AttemptToAddPlayerItem ("Monster Candy");
					
					if (didFind) 
					{
						// GameObject.Find returns null when "candy" is missing or inactive. The if
						// uses Unity's object-to-bool check, so SetActive(false) runs only on a
						// live object.
						if (GameObject.Find ("candy"))
						{
							GameObject.Find ("candy").SetActive (false);
						}
						
						// Calls AddOnceOnly with the same "r_010 Monster" string the loop above
						// checks. Changing one spelling without the other makes the shop sell
						// again.
						AddOnceOnly ("r_010 Monster");
						
						//Default Settings
						text.GetComponent<ManageText_Event> ().ResetText (2);
						StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
					}
				}

				// Answering no sets canContinue true directly, so the shared wait below passes on
				// its first check without any text.
				if (shopClickYes == 0)
				{
					canContinue = true;
				}
			}
			
			//Part 2
			else if (!foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (2);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			// canContinue is cleared after the wait so the next event starts from false.
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			// Movement returns only after textRunning is cleared. Both lines run on every path
			// through this shop.
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Spider Donut Shop
		if (EventNumber == 3)
		{
			// Two keys allow two donuts: "r_012 Donut 1" is written by the first purchase and
			// "r_012 Donut 2" by the second. foundIt checks the second key and foundIt2 the first,
			// so the flow goes first buy, second buy, then sold out.
			onYes = true;
			
			bool foundIt = true;
			bool foundIt2 = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "r_012 Donut 2") 
				{
					foundIt = false;
				}
			}

			//Part 1
			if (foundIt) 
			{
				for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
				{
					if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "r_012 Donut 1") 
					{
						foundIt2 = false;
					}
				}

				if (foundIt2) 
				{
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (2);
					// Both purchase paths show the same pair, 2 and 3, before the prompt. Only the
					// key written on success differs.
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
					
					canContinue = false;
					while (!canContinue) {
						yield return null;
					}
					
					//Default Settings
					canContinue = false;
					
					//Ask Player
					GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
					
					shopClickYes = 2;
					
					while (shopClickYes == 2) {
						yield return null;
					}
					
					GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
					
					//Bought
					if (shopClickYes == 1) {
						didFind = false;
						AttemptToAddPlayerItem ("Spider Donut");
						
						if (didFind) {
							// The first successful purchase records Donut 1. On the next visit
							// foundIt2 is false and the second path runs.
							AddOnceOnly ("r_012 Donut 1");
							
							//Default Settings
							text.GetComponent<ManageText_Event> ().ResetText (4);
							StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 4));
						}
					}
					
					if (shopClickYes == 0) {
						canContinue = true;
					}
				}
				
				else if (!foundIt2) 
				{
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (2);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
					
					canContinue = false;
					while (!canContinue) {
						yield return null;
					}
					
					//Default Settings
					canContinue = false;
					
					//Ask Player
					GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
					
					shopClickYes = 2;
					
					while (shopClickYes == 2) {
						yield return null;
					}
					
					GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
					
					//Bought
					if (shopClickYes == 1) {
						didFind = false;
						AttemptToAddPlayerItem ("Spider Donut");
						
						if (didFind) {
							// The second successful purchase records Donut 2, which switches every
							// later visit to entry 5.
							AddOnceOnly ("r_012 Donut 2");
							
							//Default Settings
							text.GetComponent<ManageText_Event> ().ResetText (4);
							StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 4));
						}
					}
					
					if (shopClickYes == 0) {
						canContinue = true;
					}
				}
			}
			
			//Part 2
			else if (!foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (5);
				// Once "r_012 Donut 2" exists, entry 5 is shown and the prompt never opens.
				// canContinue is not cleared in this path before the shared wait.
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Spider Cider Shop
		if (EventNumber == 4)
		{
			// Single-purchase version of the donut shop, using the key "r_012 Cider": entries 2 to
			// 3 before the prompt, 4 after a purchase and 5 once the cider has been bought.
			onYes = true;
			
			bool foundIt = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "r_012 Cider") 
				{
					foundIt = false;
				}
			}
			
			//Part 1
			if (foundIt) 
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (2);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				
				//Ask Player
				GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
				
				shopClickYes = 2;
				
				while (shopClickYes == 2) 
				{
					yield return null;
				}
				
				GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
				
				//Bought
				if (shopClickYes == 1) 
				{
					didFind = false;
					AttemptToAddPlayerItem ("Spider Cider");
					
					if (didFind) 
					{
						// The key is written only when the item was added. A yes that fails to add
						// leaves the cider on offer.
						AddOnceOnly ("r_012 Cider");
						
						//Default Settings
						text.GetComponent<ManageText_Event> ().ResetText (4);
						StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 4));
					}
				}
				
				if (shopClickYes == 0)
				{
					canContinue = true;
				}
			}
			
			//Part 2
			else if (!foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (5);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Toriel Break Script
		if (EventNumber == 5)
		{
			// Turns the player to PlayerDirection 0 and pauses the music before the 2 s wait, so
			// the music is silent during the pause and the one line.
			GameObject.Find ("Player").GetComponent<Animator> ().SetInteger("PlayerDirection", 0);
			
			GameObject.Find ("Music").GetComponent<MusicControl> ().pauseTrack ();
			
			//Wait 2 seconds
			yield return new WaitForSeconds (2f);
			
			//Default Settings
			canContinue = false;
			FormatTextNoIcon ();
			text.SetActive(true);
			Text_box.SetActive(true);
			
			// FormatTextNoIcon is followed by FormatAllUpNoIcon, matching FormatAllDown after the
			// text.
			FormatAllUpNoIcon();
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event> ().ResetText (0);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Get Out Of Dodge
			canContinue = false;
			
			HideAll();
			
			// Destroy is carried out after the current frame's update, so FormatAllDown,
			// resumeTrack and the movement flag below still run in this pass.
			Destroy (this.gameObject);
			
			FormatAllDown();
			
			GameObject.Find ("Music").GetComponent<MusicControl> ().resumeTrack ();
			
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Sans Hotdog Shop
		if (EventNumber == 6)
		{
			// There is no yes/no prompt here: the item "Pie" is offered by trying to add it at
			// once. On success, the key "r_017 Pie" is written only after entry 2 is closed, then
			// "Pie_Sprite" is removed and entry 3 is shown.
			onYes = true;

			bool foundIt = true;

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "r_017 Pie")
					foundIt = false;
			}

			if (foundIt)
			{
				FormatTextNoIcon ();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				didFind = false;
				// didFind is cleared first, so only this add attempt decides whether the pie scene
				// plays.
				AttemptToAddPlayerItem ("Pie");
				
				if (didFind) 
				{
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (2);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
					
					canContinue = false;
					while (!canContinue) 
					{
						yield return null;
					}
					
					//Default Settings
					canContinue = false;
					
					AddOnceOnly ("r_017 Pie");
					
					// The pie's world sprite is destroyed by name after the key is recorded, so
					// the scene and the key change together.
					Destroy (GameObject.Find ("Pie_Sprite"));
					
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (3);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
					
					// canContinue is cleared after entry 3 starts, and the shared wait below then
					// waits for that text.
					canContinue = false;
				}
			}

			else if (!foundIt)
			{
				// When the pie was taken before, canContinue is set true, so the branch goes
				// straight to cleanup without showing any text.
				canContinue = true;
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Start Fight Scene :D
		if (EventNumber == 7) {
			// Turns the player to PlayerDirection 1 and sets animSprite to character 2 at step 0.
			// Entry 0 shows after 1 s, and entries 1 to 4 follow after "next" 1 and a 4 s wait.
			GameObject.Find ("Player").GetComponent<Animator> ().SetInteger ("PlayerDirection", 1);
			
			canContinue = false;
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			animSprite.GetComponent<Animator>().SetInteger("next", 0);
			animSprite.GetComponent<Animator>().SetInteger("character", 2);

			yield return new WaitForSeconds (1f);
			
			//Default Settings
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event> ().ResetText (0);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Default Settings
			canContinue = false;
			
			HideAll();

			animSprite.GetComponent<Animator>().SetInteger("next", 1);

			// The box stays hidden for 4 s while animSprite runs step 1. The text object is then
			// reactivated without FormatTextNoIcon, and FormatAllUpNoIcon is applied.
			yield return new WaitForSeconds (4f);
			
			//Default Settings
			text.SetActive (true);
			Text_box.SetActive (true);
			
			FormatAllUpNoIcon();
			
			text.GetComponent<ManageText_Event> ().ResetText (1);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 4));
			
			while (!canContinue) {
				yield return null;
			}
			
			//Default Settings
			canContinue = false;
			
			// FormatAllDown undoes the raised layout before animSprite returns to step 0 and the
			// box hides.
			FormatAllDown();

			animSprite.GetComponent<Animator>().SetInteger("next", 0);
			HideAll();
			
			yield return new WaitForSeconds (1f);
			
			// Movement returns 1 s after the box hides, and animSprite is reset to character 0
			// before this trigger is destroyed.
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			animSprite.GetComponent<Animator>().SetInteger("character", 0);

			// The trigger destroys itself at the end, so this scene plays once each time the scene
			// is loaded.
			Destroy (this.gameObject);
		}

		//Nothing Course
		if (EventNumber == 8) 
		{
			//Default Settings
			int rando3 = UnityEngine.Random.Range (0, 4);

			//Show Text
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			if (rando3 == 0) 
			{
				//Default Settings
				FormatTextNoIcon ();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<ManageText_Event> ().ResetText (0);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			}
			
			if (rando3 == 1) 
			{
				// Case 1 uses this object's own AudioSource for the sound, while the text uses the
				// text object's AudioSource with sounds[0].
				GetComponent<AudioSource>().clip = sounds[1]; GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds (sounds[1].length);

				//Default Settings
				FormatTextNoIcon ();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<ManageText_Event> ().ResetText (1);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
			}
			
			if (rando3 == 2) 
			{
				//Default Settings
				FormatTextNoIcon ();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<ManageText_Event> ().ResetText (2);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			}
			
			if (rando3 == 3) 
			{
				//Default Settings
				FormatTextNoIcon ();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<ManageText_Event> ().ResetText (3);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
			}
			
			// canContinue is cleared after whichever text was started, then the usual per-frame
			// wait follows.
			canContinue = false;
			
			while (!canContinue) 
			{
				yield return null;
			}
			
			// This branch hides the box but calls neither FormatAllDown nor anything else to
			// change the layout, because it only ever used FormatTextNoIcon.
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Papyrus Cutscene
		if (EventNumber == 9) 
		{
			//Default Settings
			yield return new WaitForSeconds (1f);
			// animSprite gets character 3 and the camera enters transition mode:
			// CameraControl.isTransition is set true, and its Animator is enabled with "number" 1.
			// The end of this branch undoes all three, so any new early exit must restore them
			// too.
			animSprite.GetComponent<Animator>().SetInteger("character", 3);
			animSprite.GetComponent<Animator>().SetInteger("next", 0);
			icon.GetComponent<Animator>().SetInteger("next", 0);
			
			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 1);
			
			// The SpriteRenderer of the object named "r_018b Toriel" is enabled here. Its children
			// 0 to 6 are later toggled by index, so their order under that object matters.
			GameObject.Find ("r_018b Toriel").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Player").GetComponent<Animator> ().SetInteger("PlayerDirection", 0);
			
			yield return new WaitForSeconds (3f);

			canContinue = false;
			
			ShowAll ();
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			// Two voices alternate in this scene: fonts[0] with sounds[0], and fonts[1] with
			// sounds[1]. Each switch sets both the font and the clip before the next text, and the
			// end of the branch returns to fonts[0].
			text.GetComponent<Text>().font = fonts[0];
			FormatTextIcon();
			icon.GetComponent<Animator>().SetInteger("character", 1);
			
			text.GetComponent<ManageText_Event> ().ResetText (0);
			// The index pairs used in order are 0 to 2, 3 to 8, 24, 9 to 12, 13 to 21, 23 and 22.
			// The array is not read in order.
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			
			while (!canContinue) {
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			yield return new WaitForSeconds (3f);
			
			ShowAll();
			
			FormatTextIcon();
			icon.GetComponent<Animator>().SetInteger("character", 1);
			text.GetComponent<ManageText_Event> ().ResetText (3);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 8));
			
			while (!canContinue) {
				yield return null;
			}
			
			canContinue = false;
			
			text.GetComponent<ManageText_Event> ().ResetText (24);
			// Entry 24 follows entries 3 to 8 directly, without hiding the box, and keeps the same
			// voice.
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 24));
			
			while (!canContinue) {
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			yield return new WaitForSeconds (3f);
			
			text.GetComponent<AudioSource>().clip = sounds[1];
			
			// The font changes to fonts[1] before ShowAll, so the box reappears already using the
			// second voice for entries 9 to 12.
			text.GetComponent<Text>().font = fonts[1];
			
			ShowAll();
			
			text.GetComponent<ManageText_Event> ().ResetText (9);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 12));
			
			while (!canContinue) {
				yield return null;
			}
			
			canContinue = false;
			
			HideAll();

			// Child 5 of "r_018b Toriel" is activated and has its Animation played. In the same
			// frame the main sprite becomes sprites[0], child 4 is shown and animSprite "next" 1
			// is set.
			GameObject.Find ("r_018b Toriel").transform.GetChild(5).gameObject.SetActive (true);
			GameObject.Find ("r_018b Toriel").transform.GetChild(5).gameObject.GetComponent<Animation> ().Play ();
			
			GetComponent<AudioSource>().clip = sounds[2]; GetComponent<AudioSource>().Play();
			
			GameObject.Find ("r_018b Toriel").GetComponent<SpriteRenderer> ().sprite = sprites [0];
			GameObject.Find ("r_018b Toriel").transform.GetChild(4).gameObject.SetActive (true);
			animSprite.GetComponent<Animator>().SetInteger("next", 1);
			// The wait is the length of sounds[2] plus a further 6 s. A 2 s clip gives 8 s before
			// the next line.
			yield return new WaitForSeconds(sounds[2].length);
			
			yield return new WaitForSeconds (6f);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<Text>().font = fonts[0];
		
			ShowAll ();
			
			// Child 0's Animation and SpriteRenderer are switched off rather than the child being
			// deactivated, and child 6 is shown in its place.
			GameObject.Find ("r_018b Toriel").transform.GetChild(0).gameObject.GetComponent<Animation> ().enabled = false;
			GameObject.Find ("r_018b Toriel").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("r_018b Toriel").transform.GetChild(6).gameObject.SetActive (true);
			
			text.GetComponent<ManageText_Event> ().ResetText (13);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 21));
			
			
			while (!canContinue) {
				yield return null;
			}
			
			canContinue = false;
			
			HideAll();
			
			// sounds[3] starts as children 1, 2 and 3 are each activated and have their Animation
			// played. The parent's own Animation plays in the same frame.
			GetComponent<AudioSource>().clip = sounds[3]; GetComponent<AudioSource>().Play();
			
			GameObject.Find ("r_018b Toriel").transform.GetChild(1).gameObject.SetActive (true);
			GameObject.Find ("r_018b Toriel").transform.GetChild(1).gameObject.GetComponent<Animation> ().Play ();
			
			GameObject.Find ("r_018b Toriel").transform.GetChild(2).gameObject.SetActive (true);
			GameObject.Find ("r_018b Toriel").transform.GetChild(2).gameObject.GetComponent<Animation> ().Play ();

			GameObject.Find ("r_018b Toriel").transform.GetChild(3).gameObject.SetActive (true);
			GameObject.Find ("r_018b Toriel").transform.GetChild(3).gameObject.GetComponent<Animation> ().Play ();

			GameObject.Find ("r_018b Toriel").gameObject.GetComponent<Animation> ().Play ();

			yield return new WaitForSeconds (3f);

			ShowAll();

			text.GetComponent<AudioSource>().clip = sounds[1];
			
			text.GetComponent<Text>().font = fonts[1];

			// character is set to 0 and then to 2 in the same frame. Animator parameters are read
			// when the Animator next updates, so only the 2 reaches it.
			icon.GetComponent<Animator>().SetInteger("character", 0);
			icon.GetComponent<Animator>().SetInteger("character", 2);
			icon.GetComponent<Animator>().SetInteger("next", 0);
			// SetNativeSize resizes the icon Image to its current sprite's pixel size instead of
			// keeping the previous speaker's size.
			icon.GetComponent<Image> ().SetNativeSize ();
			
			canContinue = false;
			text.GetComponent<ManageText_Event> ().ResetText (23);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 23));
			
			while (!canContinue) {
				yield return null;
			}
			
			canContinue = false;
			
			HideAll();

			// animSprite returns to step 0. The camera Animator gets "next" 1 after 4.3 s, and the
			// last line starts 3 s after that.
			animSprite.GetComponent<Animator>().SetInteger("next", 0);

			yield return new WaitForSeconds (4.3f);

			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 1);

			yield return new WaitForSeconds (3f);

			// The last line uses sounds[4], a clip used nowhere else in this scene, together with
			// fonts[0].
			text.GetComponent<AudioSource>().clip = sounds[4];
			
			text.GetComponent<Text>().font = fonts[0];
			
			//Default Settings
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event> ().ResetText (22);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 22));
			
			while (!canContinue) {
				yield return null;
			}
			
			canContinue = false;
			
			HideAll();

			// Camera restore order: isTransition off, "number" back to 0, then the Animator
			// disabled. This is the reverse of how the scene started.
			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = false;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = false;

			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			animSprite.GetComponent<Animator>().SetInteger("character", 0);
			
			// The trigger is destroyed after movement and animSprite are restored, so the cutscene
			// does not repeat while this scene stays loaded.
			Destroy (this.gameObject);
		}

		//Toy Knife Shop
		if (EventNumber == 10)
		{
			// Same pattern as the pie: "Toy Knife" is added directly, one line is shown, then the
			// SpriteRenderer on "toy_knife" is turned off and "r_018b Knife" is recorded.
			onYes = true;
			
			bool foundIt = true;
			
			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "r_018b Knife")
					foundIt = false;
			}
			
			if (foundIt)
			{
				FormatTextNoIcon ();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				didFind = false;
				AttemptToAddPlayerItem ("Toy Knife");
				
				if (didFind) 
				{
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (2);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
					
					canContinue = false;
					while (!canContinue) 
					{
						yield return null;
					}

					// The knife sprite is hidden, not destroyed, and the key is written after the
					// player closes the text.
					GameObject.Find ("toy_knife").GetComponent<SpriteRenderer> ().enabled = false;
					AddOnceOnly ("r_018b Knife");
				}
			}
			
			else if (!foundIt)
			{
				// A return visit sets canContinue true and goes straight to cleanup without any
				// text.
				canContinue = true;
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Whimsun Event
		if (EventNumber == 11)
		{
			// Attacked starts a fight with the "Whimsun (Event)" object. This coroutine then polls
			// canMove every frame and resumes once the player may move again.
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().Attacked (GameObject.Find ("Whimsun (Event)"));

			while (!GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove)
				yield return null;

			// Canvas child 5 holds ManageBattle. If isLockedOutSpare is true after the fight, the
			// player is frozen again, PacifistActs goes up by one and entry 0 is shown after 2 s.
			if (GameObject.Find ("Canvas").transform.GetChild (5).gameObject.GetComponent<ManageBattle> ().isLockedOutSpare)
			{
				GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = false;

				GameObject.Find ("Player").GetComponent<ManagePlayer> ().PacifistActs ++;

				yield return new WaitForSeconds(2f);

				// No FormatTextNoIcon precedes this, so the text uses the raised layout alone, and
				// FormatAllDown reverses it.
				FormatAllUpNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while(!canContinue)
				{
					yield return null;
				}

				FormatAllDown();
				HideAll();

				GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			}

			// The trigger destroys itself whether or not the spare check passed, so the Whimsun
			// fight happens once per scene load.
			Destroy(this.gameObject);
		}

		//Flower Shop
		if (EventNumber == 12)
		{
			// With fewer than 8 Kills, entries 0 to 1 play and the trigger stays, so it can fire
			// again. With 8 or more, it removes itself silently. Kills 7 shows the text; Kills 8
			// destroys the trigger.
			if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().Kills < 8) 
			{
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);

				FormatAllUpNoIcon();

				text.GetComponent<AudioSource>().clip = sounds[0];
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));

				
				canContinue = false;
				while(!canContinue)
				{
					yield return null;
				}

				FormatAllDown();
				HideAll();

				GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			}

			else
			{
				// Movement is returned before Destroy because no text was shown to do it.
				GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
				Destroy(this.gameObject);
			}
		}

		//Get Golden Flower from shop
		if (EventNumber == 13)
		{
			// A sale under the key "r_016 Flower". A successful purchase also adds one
			// PacifistAct.
			onYes = true;

			bool foundIt = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "r_016 Flower")
					foundIt = false;
			}

			//Part 1
			if (foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (2);
				// Entries 2 to 3 come before the prompt, entry 4 after a purchase, and entry 2
				// alone on a return visit.
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}

				//Default Settings
				canContinue = false;
				
				//Ask Player
				GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
				
				shopClickYes = 2;
				
				while (shopClickYes == 2) 
				{
					yield return null;
				}
				
				GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
				
				//Bought
				if (shopClickYes == 1) 
				{
					didFind = false;
					AttemptToAddPlayerItem ("Golden Flower");
					
					if (didFind) 
					{
						AddOnceOnly ("r_016 Flower");

						//Default Settings
						text.GetComponent<ManageText_Event> ().ResetText (4);
						StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 4));

						// PacifistActs is raised only when the item was added, together with the
						// key.
						GameObject.Find ("Player").GetComponent<ManagePlayer> ().PacifistActs ++;
					}
				}
				
				if (shopClickYes == 0)
				{
					canContinue = true;
				}
			}
			
			//Part 2
			else if (!foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (2);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			// Runs after every visit, not only after a purchase. When PacifistActs is exactly 2,
			// the "Golden_Flower" object is destroyed. A value of 1 before buying becomes 2 and
			// removes it; a value of 3 leaves it in place.
			if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().PacifistActs == 2)
			{
				Destroy (GameObject.Find ("Golden_Flower"));
			}
		}

		//Go find Mettaton (Credits)
		if (EventNumber == 14) 
		{
			// Turns the player to PlayerDirection 1 and sets fonts[0] at size 35 for the first
			// voice. The part read with sounds[1] switches to fonts[1] at 40, and the branch ends
			// on fonts[1] at 40.
			GameObject.Find ("Player").GetComponent<Animator> ().SetInteger("PlayerDirection", 1);

			canContinue = false;
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<Text> ().fontSize = 35;

			FormatAllUpNoIcon();

			//Default Settings
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event> ().ResetText (0);
			// The first line covers entries 0 to 1 and uses the raised no-icon layout. The camera
			// transition starts only after it closes.
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
			
			while (!canContinue) {
				yield return null;
			}

			canContinue = false;
			
			HideAll();

			// Camera transition "number" 2. After 2 s, music moves to track 10 and animSprite gets
			// character 4 at step 0.
			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 2);

			yield return new WaitForSeconds (2f);
			
			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
			GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (10);

			animSprite.GetComponent<Animator>().SetInteger("next", 0);
			animSprite.GetComponent<Animator>().SetInteger("character", 4);

			yield return new WaitForSeconds (2f);

			ShowAll ();
			
			FormatAllUpIcon();
			
			// animSprite "next" steps through 1, 2 and 3 as the parts 2, 3 and 4 to 9 play, then
			// moves to 4 after the last line.
			animSprite.GetComponent<Animator>().SetInteger("next", 1);
			text.GetComponent<ManageText_Event> ().ResetText (2);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			
			while (!canContinue) {
				yield return null;
			}

			canContinue = false;

			animSprite.GetComponent<Animator>().SetInteger("next", 2);
			text.GetComponent<ManageText_Event> ().ResetText (3);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
			
			while (!canContinue) {
				yield return null;
			}

			canContinue = false;

			animSprite.GetComponent<Animator> ().SetInteger ("next", 3);
			text.GetComponent<ManageText_Event> ().ResetText (4);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 9));
			
			while (!canContinue) {
				yield return null;
			}

			canContinue = false;

			text.GetComponent<ManageText_Event> ().ResetText (10);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 10));
			
			while (!canContinue) {
				yield return null;
			}

			// The yes/no prompt is shown, but shopClickYes is only waited on, never branched on,
			// so both answers lead to the same entries 17 to 18.
			GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (true);
			
			shopClickYes = 2;
			
			while (shopClickYes == 2) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
			
			HideAll();

			FormatAllUpNoIcon();
			
			text.SetActive(true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[1];
			// fonts[1] at size 40 with sounds[1] marks the second voice. The next part switches
			// back to fonts[0] at 35 with sounds[0].
			text.GetComponent<Text> ().font = fonts [1];
			text.GetComponent<Text> ().fontSize = 40;

			text.GetComponent<ManageText_Event> ().ResetText (17);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 18));

			while (!canContinue) {
				yield return null;
			}

			canContinue = false;

			ShowAll ();
			
			FormatAllUpIcon();

			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<Text> ().fontSize = 35;

			text.GetComponent<ManageText_Event> ().ResetText (11);
			// The closing part covers entries 11 to 16, coming after 17 to 18 in play order.
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 16));

			while (!canContinue) {
				yield return null;
			}

			canContinue = false;

			FormatAllDown();

			HideAll();

			// The default font and size are restored before the camera fade, so later events start
			// from fonts[1] at 40.
			text.GetComponent<Text> ().font = fonts [1];
			text.GetComponent<Text> ().fontSize = 40;

			animSprite.GetComponent<Animator>().SetInteger("next", 4);
			
			yield return new WaitForSeconds (2f);

			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
			
			// The camera Animator gets "next" 1 two seconds after the music stops. After another 2
			// s, transition mode is switched off and both camera parameters return to 0.
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 1);
			
			yield return new WaitForSeconds (2f);

			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = false;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = false;
			
			// The SpriteRenderer on "AnimatedSprite" has its sprite set to null, so it draws
			// nothing once the scene ends.
			GameObject.Find ("AnimatedSprite").GetComponent<SpriteRenderer> ().sprite = null;

			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			Destroy (this.gameObject);
		}

		//No Fight Credits
		if (EventNumber == 15) 
		{
			// character is set to 0 and then to 5 in the same frame, so the Animator only sees 5.
			animSprite.GetComponent<Animator>().SetInteger("character", 0);

			animSprite.GetComponent<Animator>().SetInteger("character", 5);

			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			Destroy (this.gameObject);
		}

		//Credits with Sans
		if (EventNumber == 16)
		{
			// Shows entry 0 with icon character 2 and fonts[0] at 35, restores fonts[1] at 40,
			// then starts a fight with "Sans(Fight)". Movement is not restored here, and the
			// object is not destroyed.
			FormatTextIcon();
			ShowAll();
			
			icon.GetComponent<Animator>().SetInteger("character", 2);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<Text> ().fontSize = 35;
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<ManageText_Event> ().ResetText (0);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));

			canContinue = false;
			while (!canContinue) {
				yield return null;
			}

			text.GetComponent<Text> ().fontSize = 40;
			text.GetComponent<Text> ().font = fonts [1];

			HideAll ();

			GameObject.Find ("Player").GetComponent<ManagePlayer> ().Attacked (GameObject.Find ("Sans(Fight)"));
		}

		//Sans Cutscene
		if (EventNumber == 17)
		{
			// Three sounds play on this object: sounds[4], sounds[5] 0.5 s later, and sounds[2] 1
			// s after that. The camera then enters transition "number" 3 for 3 s and gets "next"
			// 1.
			GetComponent<AudioSource>().clip = sounds[4]; GetComponent<AudioSource>().Play();
			
			yield return new WaitForSeconds(0.5f);
			
			GetComponent<AudioSource>().clip = sounds[5]; GetComponent<AudioSource>().Play();
			
			yield return new WaitForSeconds(1f);

			GetComponent<AudioSource>().clip = sounds[2]; GetComponent<AudioSource>().Play();

			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 3);

			yield return new WaitForSeconds(3f);

			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 1);

			yield return new WaitForSeconds(1f);

			//Default Settings
			FormatAllUpNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[6];
			
			// Entries 28 to 29 play with sounds[6] in the raised layout.
			text.GetComponent<ManageText_Event>().ResetText(28);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 29));

			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();
			
			// rs008Specific is cleared, then waitForEventRS008 runs alongside this coroutine. The
			// loop waits until RightArrow is held or that flag turns true; if both happen in the
			// same frame, the if below takes the flag's path.
			rs008Specific = false;

			StartCoroutine (waitForEventRS008 ());

			while(!Input.GetKey(KeyCode.RightArrow) && !rs008Specific)
				yield return null;

			if (!rs008Specific)
			{
				// Holding right records "movedSnowdin", plays sounds[4], shows the player's child
				// 4 and then entry 30.
				AddOnceOnly ("movedSnowdin");
				
				GetComponent<AudioSource>().clip = sounds[4]; GetComponent<AudioSource>().Play();
				
				// The player's child 4 stays active through the rest of the scene and is turned
				// off again just before the camera fade.
				GameObject.Find ("Player").transform.GetChild (4).gameObject.SetActive (true);
				
				yield return new WaitForSeconds (2f);
				
				FormatAllUpNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<ManageText_Event>().ResetText(30);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 30));
				
				canContinue = false;
				
				while(!canContinue)
				{
					yield return null;
				}
			}

			else
			{
				// The other path adds one PacifistAct and shows entry 31. Both paths then meet at
				// the camera's "next" 2.
				GameObject.Find ("Player").GetComponent<ManagePlayer> ().PacifistActs ++;

				FormatAllUpNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<ManageText_Event>().ResetText(31);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 31));
				
				canContinue = false;
				
				while(!canContinue)
				{
					yield return null;
				}
			}

			HideAll ();

			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 2);

			yield return new WaitForSeconds (3f);

			ShowAll();
			
			FormatAllUpIcon();
			
			icon.GetComponent<Animator>().SetInteger("character", 5);
			
			text.GetComponent<AudioSource>().clip = sounds[1];
			
			// fonts[2] with sounds[1] marks one speaker and fonts[0] with sounds[0] the other.
			// Each part switches both together, and fontSize 35 is set every time even when it is
			// unchanged.
			text.GetComponent<Text> ().font = fonts [2];
			text.GetComponent<Text> ().fontSize = 35;

			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<Text> ().fontSize = 35;

			text.GetComponent<ManageText_Event>().ResetText(1);
			// Entries 1 to 5 follow entry 0 directly, without hiding the box, after the voice
			// switch.
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			text.GetComponent<AudioSource>().clip = sounds[1];
			text.GetComponent<Text> ().font = fonts [2];
			text.GetComponent<Text> ().fontSize = 35;

			text.GetComponent<ManageText_Event>().ResetText(6);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 6));

			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			GetComponent<AudioSource> ().clip = sounds [3];
			GetComponent<AudioSource> ().Play ();

			// Each blast repeats the same steps: hide the box, play sounds[3], set "next" on
			// GasterBlaster to 1, change the "white (blaster)" Animator and the "Papyrus(Death)"
			// sprite, wait 1 s, set "next" back to 0 and show the box.
			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 1);
			// The flash Animator is enabled only at the first blast. Later blasts just toggle its
			// "next" between 1 and 0, and it is disabled after the last.
			GameObject.Find ("white (blaster)").GetComponent<Animator> ().enabled = true;
			
			// The "Papyrus(Death)" sprite steps through sprites[0], [1], [2] and [3] across the
			// blasts, then is set to null at the last one.
			GameObject.Find ("Papyrus(Death)").GetComponent<SpriteRenderer> ().sprite = sprites [0];
			
			yield return new WaitForSeconds (1f);

			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 0);

			ShowAll();

			icon.GetComponent<Animator>().SetInteger("character", 6);

			text.GetComponent<ManageText_Event>().ResetText(7);
			// The index pairs through the blasts are 7 to 10, 11 to 12, 13, 14 and 15 to 18, with
			// the icon character changing to 6, 4, 4 and 5.
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 10));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<Text> ().fontSize = 35;

			text.GetComponent<ManageText_Event>().ResetText(11);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 12));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			GetComponent<AudioSource> ().clip = sounds[3];
			GetComponent<AudioSource> ().Play ();

			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 1);
			GameObject.Find ("white (blaster)").GetComponent<Animator> ().SetInteger ("next", 1);

			GameObject.Find ("Papyrus(Death)").GetComponent<SpriteRenderer> ().sprite = sprites [1];

			yield return new WaitForSeconds (1f);

			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 0);

			ShowAll();

			icon.GetComponent<Animator>().SetInteger("character", 4);

			text.GetComponent<AudioSource>().clip = sounds[1];
			text.GetComponent<Text> ().font = fonts [2];
			text.GetComponent<Text> ().fontSize = 35;

			text.GetComponent<ManageText_Event>().ResetText(13);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 13));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			GetComponent<AudioSource> ().clip = sounds[3];
			GetComponent<AudioSource> ().Play ();

			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 1);
			GameObject.Find ("white (blaster)").GetComponent<Animator> ().SetInteger ("next", 0);
			
			GameObject.Find ("Papyrus(Death)").GetComponent<SpriteRenderer> ().sprite = sprites [2];

			yield return new WaitForSeconds (1f);

			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 0);

			ShowAll();

			icon.GetComponent<Animator>().SetInteger("character", 4);
			
			text.GetComponent<ManageText_Event>().ResetText(14);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 14));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll ();

			GetComponent<AudioSource> ().clip = sounds[3];
			GetComponent<AudioSource> ().Play ();

			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 1);
			GameObject.Find ("white (blaster)").GetComponent<Animator> ().SetInteger ("next", 1);
			
			GameObject.Find ("Papyrus(Death)").GetComponent<SpriteRenderer> ().sprite = sprites [3];
			// Child 2 of "Papyrus(Death)" is shown with sprites[3] and hidden again when the
			// sprite is cleared at the next blast.
			GameObject.Find ("Papyrus(Death)").transform.GetChild (2).gameObject.SetActive (true);

			yield return new WaitForSeconds (1f);

			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 0);

			ShowAll();

			icon.GetComponent<Animator>().SetInteger("character", 5);
			
			text.GetComponent<ManageText_Event>().ResetText(15);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 18));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			GetComponent<AudioSource> ().clip = sounds[3];
			GetComponent<AudioSource> ().Play ();

			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 1);
			GameObject.Find ("white (blaster)").GetComponent<Animator> ().SetInteger ("next", 0);

			// Child 0 of "bone" is activated at the last blast. After 1 s, the GasterBlaster step
			// returns to 0 and the flash Animator is disabled.
			GameObject.Find ("bone").transform.GetChild (0).gameObject.SetActive (true);
			
			GameObject.Find ("Papyrus(Death)").GetComponent<SpriteRenderer> ().sprite = null;
			GameObject.Find ("Papyrus(Death)").transform.GetChild (2).gameObject.SetActive (false);

			yield return new WaitForSeconds (1f);

			GameObject.Find ("GasterBlaster").GetComponent<Animator> ().SetInteger ("next", 0);
			GameObject.Find ("white (blaster)").GetComponent<Animator> ().enabled = false;


			yield return new WaitForSeconds (3f);

			ShowAll();

			icon.GetComponent<Animator>().SetInteger("character", 7);

			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<Text> ().fontSize = 35;

			text.GetComponent<ManageText_Event>().ResetText(19);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 24));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			// A 4 s pause with the box hidden separates entries 19 to 24 from the four
			// single-entry parts 25, 26, 27 and 32.
			yield return new WaitForSeconds (4f);

			ShowAll();

			icon.GetComponent<Animator>().SetInteger("character", 7);
			
			text.GetComponent<ManageText_Event>().ResetText(25);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 25));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			// fontSize 35 is reassigned before this part even though it already holds 35.
			text.GetComponent<Text> ().fontSize = 35;
			text.GetComponent<ManageText_Event>().ResetText(26);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 26));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			text.GetComponent<Text> ().fontSize = 35;
			text.GetComponent<ManageText_Event>().ResetText(27);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 27));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			text.GetComponent<ManageText_Event>().ResetText(32);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 32));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			// fonts[1] at size 40 is restored before FormatAllDown and HideAll, so later events
			// start from the defaults.
			text.GetComponent<Text> ().font = fonts [1];
			text.GetComponent<Text> ().fontSize = 40;

			FormatAllDown ();

			HideAll ();

			GameObject.Find ("Player").transform.GetChild (4).gameObject.SetActive (false);

			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 1);
			
			yield return new WaitForSeconds (1f);

			// The whole "cutscene group" is destroyed 1 s after the camera gets "next" 1.
			Destroy (GameObject.Find ("cutscene group"));

			// Writes "rs_008 Sans" into the first "-" slot. The EventNumber 0 Grillby branch looks
			// for this exact string.
			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "-"){
					GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] = "rs_008 Sans";
					q = GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length;
				}
			}

			// Camera restore: isTransition off, "number" and "next" back to 0, Animator disabled.
			// This matches the settings made at the start.
			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = false;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = false;
			
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			Destroy(this.gameObject);
		}

		//Part Text RS008
		//Part Text RS007
		if (EventNumber == 18)
		{
			//Default Settings
			FormatAllUpNoIcon();
			// One line, entry 0, with sounds[6] and fonts[1] in the raised layout, then the object
			// destroys itself.
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[6];
			
			text.GetComponent<Text>().font = fonts[1];
			
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll();
			
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			Destroy(this.gameObject);
		}

		//Tem Flakes
		//Tem Shop
		if (EventNumber == 19)
		{ 
			// One text, entries 0 to 1. Movement is restored, but textRunning is left as it is and
			// the object stays.
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll();

			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
		}

		//Offer tem flakes
		if (EventNumber == 20)
		{
			// The offer text shows only while "rs_005 Sans" is unrecorded. Afterwards the trigger
			// restores movement and removes itself.
			bool foundIt = true;

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rs_005 Sans")
					foundIt = false;
			}

			if (foundIt)
			{
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				
				while(!canContinue)
				{
					yield return null;
				}
				
				HideAll();
				
				GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			}

			else
			{
				GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
				Destroy(this.gameObject);
			}
		}

		//Undyne Cutscene
		if (EventNumber == 21)
		{
			// Music moves to track 13, the camera gets "number" 4 and animSprite gets character 6,
			// all in the same frame. A 3 s wait comes before the first run of sounds.
			GameObject.Find ("Player").GetComponent<Animator>().SetInteger("PlayerDirection", 1);
			
			GameObject.Find ("Music").GetComponent<MusicControl>().stopTrack();
			GameObject.Find ("Music").GetComponent<MusicControl>().startTrack(13);
			
			canContinue = false;
			
			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 4);

			animSprite.GetComponent<Animator>().SetInteger("next", 0);
			animSprite.GetComponent<Animator>().SetInteger("character", 6);
			
			yield return new WaitForSeconds(3f);
			
			// Nine plays of sounds[0}, each after a 0.33333 s wait, about 3 s in all. Play
			// restarts the same AudioSource, so a clip longer than 0.33333 s is cut off by the
			// next play.
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();

			yield return new WaitForSeconds(2f);

			GetComponent<AudioSource>().clip = sounds[1]; GetComponent<AudioSource>().Play();

			yield return new WaitForSeconds(4f);

			text.SetActive (true);
			Text_box.SetActive (true);

			// FormatAllDown runs before FormatTextNoIcon, and the music stops just before entries
			// 0 to 2 play with sounds[2].
			FormatAllDown();
			FormatTextNoIcon();
			text.GetComponent<AudioSource>().clip = sounds[2];
			GameObject.Find ("Music").GetComponent<MusicControl>().stopTrack();

			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			
			canContinue = false;
			
			while (!canContinue) 
			{
				yield return null;
			}
			
			HideAll();

			// animSprite "next" 1 is set before the second run of plays and set again to 1 after
			// it.
			animSprite.GetComponent<Animator>().SetInteger("next", 1);

			// Ten more plays at the same spacing, about 3.3 s in all, before the camera gets
			// "next" 1.
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.33333f);
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();

			animSprite.GetComponent<Animator>().SetInteger("next", 1);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 1);

			yield return new WaitForSeconds(2f);
			
			// animSprite goes back to character 0 with "next" 2, and the camera leaves transition
			// mode with both parameters at 0.
			animSprite.GetComponent<Animator>().SetInteger("character", 0);
			animSprite.GetComponent<Animator>().SetInteger("next", 2);
			
			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = false;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = false;
			
			// Track 12 starts after the camera is restored, and the object is destroyed last.
			GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (12);
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			Destroy(this.gameObject);
		}

		//Undyne attack script
		if (EventNumber == 22)
		{
			// Same as EventNumber 12 but with a limit of 9: Kills 8 shows entries 0 to 1 and keeps
			// the trigger, while Kills 9 removes it silently.
			if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().Kills < 9) 
			{
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);

				FormatAllUpNoIcon();

				text.GetComponent<AudioSource>().clip = sounds[0];
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
				
				
				canContinue = false;
				while(!canContinue)
				{
					yield return null;
				}

				FormatAllDown();
				HideAll();

				GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			}

			else
			{
				GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
				Destroy(this.gameObject);
			}
		}

		//Barrier Cutscene
		if (EventNumber == 23)
		{
			GameObject.Find ("Player").GetComponent<Animator>().SetInteger("PlayerDirection", 0);	

			GameObject.Find ("Music").GetComponent<MusicControl>().stopTrack();
			// startTrack is given -1, the same value EventNumber 46 uses.
			GameObject.Find ("Music").GetComponent<MusicControl>().startTrack(-1);

			canContinue = false;
			
			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 0);
			// "number" is set to 0 and then to 5 in the same frame, so only the 5 reaches the
			// camera Animator.
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 5);
			
			animSprite.GetComponent<Animator>().SetInteger("next", 0);
			animSprite.GetComponent<Animator>().SetInteger("character", 7);
			
			yield return new WaitForSeconds(4.3f);
			
			// Child 0 of "Bell_Group" is hidden and child 1 shown. The two AudioSources under
			// child 1 play 0.25 s apart, its child 1 first and its child 0 second.
			GameObject.Find ("Bell_Group").transform.GetChild(0).gameObject.SetActive (false);
			GameObject.Find ("Bell_Group").transform.GetChild(1).gameObject.SetActive (true);
			GameObject.Find ("Bell_Group").transform.GetChild(1).transform.GetChild(1).gameObject.GetComponent<AudioSource>().Play();
			
			yield return new WaitForSeconds(0.25f);
			
			GameObject.Find ("Bell_Group").transform.GetChild(1).transform.GetChild(0).gameObject.GetComponent<AudioSource>().Play();

			// Every object tagged "flower" gets its Animator enabled. FindGameObjectsWithTag
			// returns only active objects, and each of them must carry an Animator, or
			// GetComponent returns null here.
			foreach (GameObject tempObject in GameObject.FindGameObjectsWithTag("flower"))
				tempObject.GetComponent<Animator>().enabled = true;

			// After 1.75 s, the camera's "next" 1 starts. Two seconds later, the camera Animator
			// is reset and disabled.
			yield return new WaitForSeconds(1.75f);
			
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 1);
			
			yield return new WaitForSeconds(2f);
			
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = false;
			
			animSprite.GetComponent<Animator>().SetInteger("next", 1);
			
			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = false;
			
			GameObject.Find ("Music").GetComponent<MusicControl>().stopTrack();
			// Music is restarted on track 12 after the camera and animSprite are restored.
			GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (12);
			
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			Destroy(this.gameObject);
		}

		//Toriel's diary
		if (EventNumber == 24)
		{
			// The diary offers to undo the barrier scene. A yes records "rw_006 Bell", shows
			// "Bell_Group" child 0, hides child 1, disables every "flower" Animator and resets its
			// colour to opaque white, reversing what EventNumber 23 switched on.
			onYes = true;
			
			bool foundIt = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rw_006 Bell")
					foundIt = false;
			}
			
			//Part 1
			if (foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (0);
				// Entries 0 to 1 come before the prompt, and entry 2 is shown on a return visit.
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				
				//Ask Player
				GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
				
				shopClickYes = 2;

				while (shopClickYes == 2) 
				{
					yield return null;
				}
				
				GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
				
				//Bought
				if (shopClickYes == 1) 
				{
					AddOnceOnly ("rw_006 Bell");
					
					GameObject.Find ("Bell_Group").transform.GetChild(0).gameObject.SetActive (true);
					GameObject.Find ("Bell_Group").transform.GetChild(1).gameObject.SetActive (false);

					foreach (GameObject tempObject in GameObject.FindGameObjectsWithTag("flower"))
					{
						tempObject.GetComponent<Animator>().enabled = false;
						// The colour is reset to (1, 1, 1, 1) on each flower after its Animator
						// stops, so any tint the animation left is cleared.
						tempObject.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
					}

					// canContinue is set true right away, so no text follows a yes and the shared
					// wait passes at once.
					canContinue = true;
				}
				
				if (shopClickYes == 0)
				{
					canContinue = true;
				}
			}
			
			//Part 2
			else if (!foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (2);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//toriel statue
		if (EventNumber == 25)
		{
			//Default Settings
			bool foundIt = true;

			// The clip is set before the check. On a first visit, this object's own AudioSource
			// plays whatever clip it already holds, since none is assigned in that path.
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rw_007 Statue")
					foundIt = false;
			}

			// A return visit shows entry 0 and does not touch the music.
			if (!foundIt)
			{
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while(!canContinue)
				{
					yield return null;
				}

				// canContinue is set true after the text closes, so the shared wait below passes
				// at once. Both paths do this.
				canContinue = true;
			}

			else if (foundIt)
			{
				// Only the first visit stops the music, plays this object's sound for a fixed 6 s
				// and then records "rw_007 Statue" before showing the same entry 0.
				GameObject.Find ("Music").GetComponent<MusicControl>().stopTrack();
				
				GetComponent<AudioSource>().Play ();
				
				yield return new WaitForSeconds(6f);
				
				AddOnceOnly ("rw_007 Statue");
				
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while(!canContinue)
				{
					yield return null;
				}

				canContinue = true;
			}

			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Undyne boss fight earlygame
		if (EventNumber == 26)
		{
			// The key "rw_Undyne" is written before any wait, so it exists even if the scene is
			// left partway.
			AddOnceOnly ("rw_Undyne");

			text.GetComponent<Text> ().font = fonts [1];

			animSprite.GetComponent<Animator> ().SetInteger ("next", 0);
			animSprite.GetComponent<Animator> ().SetInteger ("character", 8);

			// Movement is locked here explicitly, and the player faces PlayerDirection 1 for the
			// whole fight scene.
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = false;
			GameObject.Find ("Player").GetComponent<Animator> ().SetInteger ("PlayerDirection", 1);

			canContinue = false;
			ShowAll ();

			FormatAllUpIcon();

			text.GetComponent<Text> ().fontSize = 40;
			text.GetComponent<AudioSource>().clip = sounds[6];
			text.GetComponent<ManageText_Event>().ResetText(0);
			// Entries 0 to 2 play with sounds[6] and fonts[1]. Entry 3 then switches to sounds[7]
			// and fonts[0] for the second speaker.
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			text.GetComponent<Text> ().fontSize = 40;
			text.GetComponent<AudioSource>().clip = sounds[7];
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<ManageText_Event>().ResetText(3);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			// The text and box are hidden directly instead of through HideAll, and the icon's
			// Animator and Image are switched off. They are switched back on before each later
			// icon line.
			text.SetActive (false);
			Text_box.SetActive (false);

			icon.GetComponent<Animator> ().enabled = false;
			icon.GetComponent<Image> ().enabled = false;

			// Children of "Undyne_Cutscene_Group" are used by index: child 0 gets the "wasHit"
			// bool, child 1 has its Animator enabled here, child 2 gets "which", and children 3
			// and 4 are activated later.
			GameObject.Find ("Undyne_Cutscene_Group").transform.GetChild(1).gameObject.GetComponent<Animator> ().enabled = true;

			// sounds[0] plays three times, at 0.13, 0.73 and 1.33 s after child 1's Animator is
			// enabled. "wasHit" is then set true on child 0.
			yield return new WaitForSeconds (0.13f);

			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			
			yield return new WaitForSeconds(0.6f);
			
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();
			
			yield return new WaitForSeconds(0.6f);
			
			GetComponent<AudioSource>().clip = sounds[0]; GetComponent<AudioSource>().Play();

			GameObject.Find ("Undyne_Cutscene_Group").transform.GetChild(0).gameObject.GetComponent<Animator> ().SetBool ("wasHit", true);

			yield return new WaitForSeconds (3f);

			ShowAll();

			FormatAllUpIcon();

			icon.GetComponent<Image> ().enabled = true;
			icon.GetComponent<Animator> ().enabled = true;

			text.GetComponent<Text> ().fontSize = 40;
			text.GetComponent<Text> ().font = fonts [1];
			text.GetComponent<AudioSource>().clip = sounds[6];
			text.GetComponent<ManageText_Event>().ResetText(4);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			FormatAllDown();

			FormatTextNoIcon();
			icon.GetComponent<Animator> ().enabled = false;
			icon.GetComponent<Image> ().enabled = false;

			text.GetComponent<Text> ().fontSize = 40;
			text.GetComponent<AudioSource>().clip = sounds[1];
			text.GetComponent<ManageText_Event>().ResetText(6);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			canContinue = false;

			// onYes is set and child 7 is shown, and the answer splits the scene. A 1 records
			// "charaKill" and shows entry 8; a 0 adds one PacifistAct, shows entry 9 and plays
			// sounds[2] three times.
			onYes = true;

			GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (true);

			shopClickYes = 2;

			while (shopClickYes == 2) 
			{
				yield return null;
			}

			GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);

			if (shopClickYes == 1)
			{				
				AddOnceOnly ("charaKill");

				text.GetComponent<AudioSource>().clip = sounds[1]; 
				text.GetComponent<ManageText_Event>().ResetText(8);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 8));
				while(!canContinue)
				{
					yield return null;
				}
				canContinue = false;

				text.SetActive (false);
				Text_box.SetActive (false);

				// In both answers, the player's Animator is disabled and its sprite set to null,
				// so the player is not drawn. The Animator is enabled again near the end, after
				// the player is moved.
				GameObject.Find ("Player").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("Player").GetComponent<SpriteRenderer> ().sprite = null;

				// Child 2's "which" is set to 1 for yes and 2 for no, so each answer plays its own
				// animation.
				GameObject.Find ("Undyne_Cutscene_Group").transform.GetChild(2).gameObject.GetComponent<Animator>().SetInteger("which", 1);
			}

			else if (shopClickYes == 0)
			{
				text.GetComponent<AudioSource>().clip = sounds[1]; 
				text.GetComponent<ManageText_Event>().ResetText(9);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 9));
				while(!canContinue)
				{
					yield return null;
				}
				canContinue = false;
				
				text.SetActive (false);
				Text_box.SetActive (false);
				
				GameObject.Find ("Player").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("Player").GetComponent<SpriteRenderer> ().sprite = null;

				GameObject.Find ("Player").GetComponent<ManagePlayer> ().PacifistActs ++;

				GameObject.Find ("Undyne_Cutscene_Group").transform.GetChild(2).gameObject.GetComponent<Animator>().SetInteger("which", 2);

				yield return new WaitForSeconds (0.5f);

				GetComponent<AudioSource> ().clip = sounds [2];
				GetComponent<AudioSource> ().Play ();

				yield return new WaitForSeconds (1f);

				GetComponent<AudioSource> ().clip = sounds [2];
				GetComponent<AudioSource> ().Play ();

				yield return new WaitForSeconds (1f);

				GetComponent<AudioSource> ().clip = sounds [2];
				GetComponent<AudioSource> ().Play ();
			}

			// The yes path gets an extra 2.5 s here to match the no path, which spends 0.5 + 1 + 1
			// = 2.5 s around its three sounds. The 2.5 s wait that follows is shared.
			if (shopClickYes == 1) 
			{
				yield return new WaitForSeconds (2.5f);
			}

			animSprite.GetComponent<Animator>().SetInteger("next", 9);

			yield return new WaitForSeconds (2.5f);

			ShowAll();

			FormatAllUpIcon();

			icon.GetComponent<Image> ().enabled = true;
			icon.GetComponent<Animator> ().enabled = true;
			text.GetComponent<AudioSource>().clip = sounds[7];
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<ManageText_Event>().ResetText(18);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 18));
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll();
			
			text.GetComponent<Text> ().font = fonts [1];
			
			// Child 3 of the group is activated, then sounds[3] and sounds[4] alternate six times,
			// 0.5 s apart, followed by 1.5 s more before Kills and the stats change.
			GameObject.Find ("Undyne_Cutscene_Group").transform.GetChild(3).gameObject.SetActive(true);

			GetComponent<AudioSource> ().clip = sounds [3];
			GetComponent<AudioSource> ().Play ();

			yield return new WaitForSeconds (0.5f);

			GetComponent<AudioSource> ().clip = sounds [4];
			GetComponent<AudioSource> ().Play ();

			yield return new WaitForSeconds (0.5f);

			GetComponent<AudioSource> ().clip = sounds [3];
			GetComponent<AudioSource> ().Play ();
			
			yield return new WaitForSeconds (0.5f);

			GetComponent<AudioSource> ().clip = sounds [4];
			GetComponent<AudioSource> ().Play ();

			yield return new WaitForSeconds (0.5f);

			GetComponent<AudioSource> ().clip = sounds [3];
			GetComponent<AudioSource> ().Play ();
			
			yield return new WaitForSeconds (0.5f);

			GetComponent<AudioSource> ().clip = sounds [4];
			GetComponent<AudioSource> ().Play ();
			
			yield return new WaitForSeconds (0.5f);

			yield return new WaitForSeconds (1f);

			// Kills goes up by one, and "wasHit" on child 0 is cleared.
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().Kills++;
			GameObject.Find ("Undyne_Cutscene_Group").transform.GetChild(0).gameObject.GetComponent<Animator> ().SetBool ("wasHit", false);

			GameObject.Find ("Undyne_Cutscene_Group").transform.GetChild(4).gameObject.SetActive (true);

			GetComponent<AudioSource> ().clip = sounds [5];
			GetComponent<AudioSource> ().Play ();

			// The player is set to LVL 7 with 250 more XP on both paths. Max health becomes 44, or
			// 11 when isChallenge is set. LVL and max health are assigned, not added, so an
			// earlier value is overwritten.
			if (!GameObject.Find ("Player").GetComponent<ManagePlayer> ().isChallenge) 
			{
				GameObject.Find ("Player").GetComponent<ManagePlayer> ().LVL = 7;
				GameObject.Find ("Player").GetComponent<ManagePlayer> ().XP += 250;
				GameObject.Find ("Player").GetComponent<ManagePlayer> ().playerMaxHealth = 44;
			}

			else 
			{
				GameObject.Find ("Player").GetComponent<ManagePlayer> ().LVL = 7;
				GameObject.Find ("Player").GetComponent<ManagePlayer> ().XP += 250;
				GameObject.Find ("Player").GetComponent<ManagePlayer> ().playerMaxHealth = 11;

			}

			yield return new WaitForSeconds (3f);

			animSprite.GetComponent<Animator>().SetInteger("next", 1);

			text.SetActive (true);
			Text_box.SetActive (true);
	
			FormatAllUpNoIcon ();
			text.GetComponent<Text> ().fontSize = 40;
			// Entries 10 and 11 use sounds[9], and sounds[8] plays on this object between them.
			text.GetComponent<AudioSource>().clip = sounds[9];
			text.GetComponent<ManageText_Event>().ResetText(10);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 10));
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			GetComponent<AudioSource>().clip = sounds[8]; GetComponent<AudioSource>().Play();

			text.GetComponent<ManageText_Event>().ResetText(11);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 11));
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			text.SetActive (false);
			Text_box.SetActive (false);


			yield return new WaitForSeconds (2f);
			
			ShowAll();
			
			FormatAllUpIcon();
			
			icon.GetComponent<Image> ().enabled = true;
			icon.GetComponent<Animator> ().enabled = true;
			text.GetComponent<AudioSource>().clip = sounds[7];
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<ManageText_Event>().ResetText(12);
			// After a 2 s pause, entries 12 to 15 and then 16 to 17 use sounds[7] and fonts[0]
			// with the icon on.
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 15));
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			text.GetComponent<ManageText_Event>().ResetText(16);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 17));
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			HideAll();

			animSprite.GetComponent<Animator> ().SetInteger ("next", 2);

			yield return new WaitForSeconds (0.5f);
			
			GetComponent<AudioSource> ().clip = sounds [2];
			GetComponent<AudioSource> ().Play ();

			// The "fade" object is set to opaque black for 0.5 s, then made fully transparent,
			// between two plays of sounds[2].
			Color temp = Color.black;
			temp.a = 1f;

			GameObject.Find ("fade").GetComponent<SpriteRenderer> ().color = temp;

			yield return new WaitForSeconds (0.5f);

			GetComponent<AudioSource> ().clip = sounds [2];
			GetComponent<AudioSource> ().Play ();

			temp.a = 0f;
			GameObject.Find ("fade").GetComponent<SpriteRenderer> ().color = temp;

			yield return new WaitForSeconds (2f);

			text.GetComponent<Text> ().font = fonts [1];

			// animSprite and icon both return to character 0 and "next" 0, so the next event
			// starts from a known state.
			animSprite.GetComponent<Animator> ().SetInteger ("character", 0);
			animSprite.GetComponent<Animator> ().SetInteger ("next", 0);
			icon.GetComponent<Animator>().SetInteger("character", 0);
			icon.GetComponent<Animator>().SetInteger("next", 0);
			
			// The player is moved to the x and y of "Human(Yes)", with z forced to 0. Then its
			// Animator is switched back on and that object is deactivated. The Find must run
			// before SetActive(false), since GameObject.Find does not return inactive objects.
			GameObject.Find ("Player").transform.position = new Vector3 (GameObject.Find ("Human(Yes)").transform.position.x, GameObject.Find ("Human(Yes)").transform.position.y, 0);

			GameObject.Find ("Player").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Human(Yes)").gameObject.SetActive (false);

			// PlayerDirection 2 is set after the Animator is re-enabled, so the new direction is
			// not lost on a disabled Animator.
			GameObject.Find ("Player").GetComponent<Animator> ().SetInteger ("PlayerDirection", 2);

			text.GetComponent<Text> ().fontSize = 40;

			HideAll();
			FormatAllDown ();

			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			
			Destroy(this.gameObject);
		}

		//Undyne Sans Boss Fight Trigger
		if (EventNumber == 27)
		{
			//Default Settings
			FormatTextNoIcon();
			// Single line, entry 0, then movement back and the object destroyed.
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			canContinue = false;
			
			while(!canContinue)
			{
				yield return null;
			}

			canContinue = false;
			
			HideAll();
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			Destroy(this.gameObject);
		}

		//Lab Shop
		if (EventNumber == 28)
		{
			// A sale under the key "rh_005 Key": two parts, 0 and 2, before the prompt, 3 after a
			// purchase and 4 once bought.
			onYes = true;
			
			bool foundIt = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rh_005 Key")
					foundIt = false;
			}

			//Part 1
			if (foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (0);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (2);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
				
				shopClickYes = 2;
				
				while (shopClickYes == 2) 
				{
					yield return null;
				}
				
				GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
				
				//Bought
				if (shopClickYes == 1) 
				{
					didFind = false;
					// The item string "The Key" is the same one EventNumber 30 searches the
					// Inventory for.
					AttemptToAddPlayerItem ("The Key");
					
					if (didFind) 
					{
						AddOnceOnly ("rh_005 Key");
						
						//Default Settings
						text.GetComponent<ManageText_Event> ().ResetText (3);
						StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
					}
				}
				
				if (shopClickYes == 0)
				{
					canContinue = true;
				}
			}
			
			//Part 2
			else if (!foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (4);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 4));
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Lab Noodle Shop
		if (EventNumber == 29)
		{
			// Two-stage purchase like the donut shop, with "rh_005 Noodles 1" then "rh_005 Noodles
			// 2". foundIt checks the second key and foundIt2 the first. The first visit shows 0
			// and 2 before the prompt, the second shows 4 to 5, and once both keys exist entry 6
			// is shown.
			onYes = true;
			
			bool foundIt = true;
			bool foundIt2 = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rh_005 Noodles 2")
					foundIt = false;
			}

			if (foundIt) 
			{
				for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
				{
					if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rh_005 Noodles 1") 
					{
						foundIt2 = false;
					}
				}

				if (foundIt2) 
				{
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (0);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
					
					canContinue = false;
					while (!canContinue) 
					{
						yield return null;
					}
					
					//Default Settings
					canContinue = false;
					
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (2);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
					
					canContinue = false;
					while (!canContinue) 
					{
						yield return null;
					}
					
					//Default Settings
					canContinue = false;
					GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
					
					shopClickYes = 2;
					
					while (shopClickYes == 2) 
					{
						yield return null;
					}
					
					GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
					
					//Bought
					if (shopClickYes == 1) 
					{
						didFind = false;
						AttemptToAddPlayerItem ("Inst. Noodles");
						
						if (didFind) 
						{
							// The first successful purchase records Noodles 1, so the next visit
							// takes the foundIt2 false path.
							AddOnceOnly ("rh_005 Noodles 1");
							
							//Default Settings
							text.GetComponent<ManageText_Event> ().ResetText (3);
							StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
						}
					}
					
					if (shopClickYes == 0)
					{
						canContinue = true;
					}
				}
				
				else if (!foundIt2) 
				{
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (4);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
					
					canContinue = false;
					while (!canContinue) 
					{
						yield return null;
					}
					
					//Default Settings
					canContinue = false;
					GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
					
					shopClickYes = 2;
					
					while (shopClickYes == 2) 
					{
						yield return null;
					}
					
					GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
					
					//Bought
					if (shopClickYes == 1) 
					{
						didFind = false;
						AttemptToAddPlayerItem ("Inst. Noodles");
						
						if (didFind) 
						{
							AddOnceOnly ("rh_005 Noodles 2");
							
							//Default Settings
							text.GetComponent<ManageText_Event> ().ResetText (3);
							// Both purchases show the same thanks, entry 3. Only the recorded key
							// differs.
							StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
						}
					}
					
					if (shopClickYes == 0)
					{
						canContinue = true;
					}
				}
			}

			//Part 2
			else if (!foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (6);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 6));
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Lab Instant Noodle Shop
		if (EventNumber == 30)
		{
			// This branch reads the player's Inventory, not certainOnceOnlyObjects. Holding "The
			// Key" opens the door; otherwise entry 0 is shown.
			onYes = true;
			
			bool foundIt = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory [q] == "The Key")
					foundIt = false;
			}

			//Part 1
			if (foundIt) 
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (0);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));

				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
			}
			
			else 
			{
				canContinue = false;

				text.GetComponent<ManageText_Event> ().ResetText (1);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));

				// Every slot holding "The Key" is overwritten with "--". The loop does not stop
				// early, so several copies are all removed.
				for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory.Length; q++) 
				{
					if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory [q] == "The Key")
						GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory [q] = "--";
				}

				// Records "rh_005 Door Opened", enables the Animator on child 0 of "door group"
				// and plays sounds[1] while entry 1 is already showing.
				AddOnceOnly("rh_005 Door Opened");

				GameObject.Find ("door group").transform.GetChild(0).GetComponent<Animator>().enabled = true;

				GetComponent<AudioSource>().clip = sounds[1];
				GetComponent<AudioSource>().Play();

				yield return new WaitForSeconds(0.5f);

				//Default Settings
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}

				canContinue = false;

				HideAll ();

				GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;

				// The opened-door child is activated before "door group" is deactivated.
				// GameObject.Find can reach "door group_opened" only if that object is itself
				// active.
				GameObject.Find ("door group_opened").transform.GetChild(0).gameObject.SetActive(true);
				GameObject.Find ("door group").SetActive(false);
			}

			// HideAll and the cleanup below run on both paths, so the door path hides the box and
			// restores movement twice.
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Lab TV
		if (EventNumber == 31)
		{
			// Pauses the music, sets animSprite to character 9 at step 0, and locks movement after
			// 0.75 s. The text with icon character 11 starts 2 s later.
			GameObject.Find ("Music").GetComponent<MusicControl> ().pauseTrack ();

			animSprite.GetComponent<Animator>().SetInteger("next", 0);
			animSprite.GetComponent<Animator>().SetInteger("character", 9);
			
			yield return new WaitForSeconds(0.75f);
			
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = false;
			
			canContinue = false;
			
			yield return new WaitForSeconds(2f);
			
			ShowAll();
			
			FormatAllUpIcon();
			
			icon.GetComponent<Animator>().SetInteger("character", 11);
			icon.GetComponent<Animator>().SetInteger("next", 0);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}

			// The parts run 0, then 4 to 5, then 1 to 2, then 3, so the entries are not read in
			// array order. The icon's "next" moves to 1 and then 2 between them.
			text.GetComponent<ManageText_Event>().ResetText(4);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}

			icon.GetComponent<Animator>().SetInteger("next", 1);
			animSprite.GetComponent<Animator>().SetInteger("next", 1);

			text.GetComponent<ManageText_Event>().ResetText(1);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}

			
			icon.GetComponent<Animator>().SetInteger("next", 2);
			text.GetComponent<ManageText_Event>().ResetText(3);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}

			// animSprite "next" 2 is set twice, around HideAll and FormatAllDown. After 2.5 s,
			// animSprite returns to character 0 and step 0.
			animSprite.GetComponent<Animator>().SetInteger("next", 2);

			icon.GetComponent<Animator>().SetInteger("character", 0);
			icon.GetComponent<Animator>().SetInteger("next", 0);

			HideAll ();

			FormatAllDown ();

			animSprite.GetComponent<Animator>().SetInteger("next", 2);

			yield return new WaitForSeconds(2.5f);

			animSprite.GetComponent<Animator>().SetInteger("character", 0);
			animSprite.GetComponent<Animator>().SetInteger("next", 0);

			// The music paused at the start is resumed before movement returns and the object is
			// destroyed.
			GameObject.Find ("Music").GetComponent<MusicControl> ().resumeTrack ();

			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;

			Destroy(this.gameObject);
		}

		//Lab Better Chisps Shop
		if (EventNumber == 32)
		{
			// A sale under the key "rh_002 Chips": entries 0 and 2 before the prompt, 3 after a
			// purchase and 4 once bought.
			onYes = true;
			
			bool foundIt = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rh_002 Chips")
					foundIt = false;
			}
			
			//Part 1
			if (foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (0);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				text.GetComponent<ManageText_Event> ().ResetText (2);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
				
				shopClickYes = 2;
				
				while (shopClickYes == 2) 
				{
					yield return null;
				}
				
				GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
				
				//Bought
				if (shopClickYes == 1) 
				{
					didFind = false;
					AttemptToAddPlayerItem ("Better Chisps");
					
					if (didFind) 
					{
						AddOnceOnly ("rh_002 Chips");
						
						//Default Settings
						text.GetComponent<ManageText_Event> ().ResetText (3);
						StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
					}
				}
				
				if (shopClickYes == 0)
				{
					canContinue = true;
				}
			}
			
			//Part 2
			else if (!foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (4);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 4));
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Snapshot Collection
		if (EventNumber == 33)
		{
			// The key "rh_002 Amalga" is written before the scene. Music then pauses, animSprite
			// gets character 10, and after 1.5 s sounds[0] plays with child 0 of "Amalga_Group"
			// shown. Music resumes 2 s later.
			AddOnceOnly ("rh_002 Amalga");
			
			GameObject.Find ("Music").GetComponent<MusicControl> ().pauseTrack ();

			animSprite.GetComponent<Animator>().SetInteger("character", 10);
			
			yield return new WaitForSeconds (1.5f);
			
			GetComponent<AudioSource>().clip = sounds[0]; 
			GetComponent<AudioSource>().Play();
			
			canContinue = false;

			GameObject.Find ("Amalga_Group").transform.GetChild(0).gameObject.SetActive (true);
			
			yield return new WaitForSeconds (2f);
			
			GameObject.Find ("Music").GetComponent<MusicControl> ().resumeTrack ();
			
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
			
			Destroy (this.gameObject);
		}

		//Lab Comic Collection
		if (EventNumber == 34)
		{
			// One line, entry 0, then the object destroys itself.
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll();
			FormatAllDown ();
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			
			Destroy(this.gameObject);
		}

		//Mettaton Nerves
		if (EventNumber == 35)
		{
			// print writes "Grave" to the Unity console each time this branch starts.
			print("Grave");

			onYes = true;
			
			bool foundIt = true;
			
			FormatAllUpNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			// With PacifistActs above 0, the grave reacts to the Golden Flower. With 0 or less,
			// entries 0 and 5 play back to back, the second with sounds[1].
			if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().PacifistActs > 0) 
			{
				for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
				{
					if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] =="rh_008 Flower")
						foundIt = false;
				}

				//Part 1
				if (foundIt) 
				{
					// foundIt is reused with a new meaning. This scan sets it false when the
					// Inventory holds "Golden Flower", so !foundIt below means the flower is in
					// hand, not that a key exists.
					for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory.Length; q++) 
					{
						if (GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory [q] == "Golden Flower")
							foundIt = false;
					}

					if (!foundIt) 
					{
						//Default Settings
						text.GetComponent<ManageText_Event> ().ResetText (0);
						StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
						
						canContinue = false;
						while (!canContinue) 
						{
							yield return null;
						}
						
						//Default Settings
						canContinue = false;
						
						//Ask Player
						GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
						// The yes/no prompt is moved up to (-478, 40, 0) for this question and put
						// back at (-478, -292, 0) once answered. Other prompts in this method rely
						// on it being in the second position.
						GameObject.Find ("Canvas").transform.GetChild(7).gameObject.transform.localPosition = new Vector3 (-478, 40, 0);
						
						shopClickYes = 2;
						
						while (shopClickYes == 2) 
						{
							yield return null;
						}
						
						GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
						GameObject.Find ("Canvas").transform.GetChild(7).gameObject.transform.localPosition = new Vector3 (-478, -292, 0);
	
						//Bought
						if (shopClickYes == 1) 
						{
							// A yes records "rh_008 Flower", shows child 0 of "grave", replaces
							// every "Golden Flower" in the Inventory with "--" and adds one
							// PacifistAct.
							AddOnceOnly ("rh_008 Flower");
							
							GameObject.Find ("grave").transform.GetChild(0).gameObject.SetActive (true);

							for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory.Length; q++) 
							{
								if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory [q] == "Golden Flower")
									GameObject.Find ("Player").GetComponent<ManagePlayer> ().Inventory [q] = "--";
							}

							//Default Settings
							text.GetComponent<ManageText_Event> ().ResetText (3);
							StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));

							GameObject.Find ("Player").GetComponent<ManagePlayer> ().PacifistActs ++;
	
							while (!canContinue) 
							{
								yield return null;
							}
							
							canContinue = false;
						}
	
						if (shopClickYes == 0)
						{
							canContinue = true;
						}
					}
					
					else if (foundIt)
					{
						//Default Settings
						text.GetComponent<ManageText_Event> ().ResetText (0);
						// Without the flower in the Inventory, entries 0 to 1 are shown.
						StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
						
						canContinue = false;
						while (!canContinue) 
						{
							yield return null;
						}
						
						//Default Settings
						canContinue = false;
					}
				}
				
				//Part 2
				else if (!foundIt)
				{
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (4);
					// After "rh_008 Flower" exists, entry 4 is shown.
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 4));
					
					while (!canContinue) 
					{
						yield return null;
					}
					
					//Default Settings
					canContinue = false;
				}
			}

			else 
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (0);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				text.GetComponent<AudioSource>().clip = sounds[1];
				text.GetComponent<ManageText_Event> ().ResetText (5);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
				
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
			}
			
			// FormatAllDown matches the FormatAllUpNoIcon at the start of this branch and runs on
			// every path.
			FormatAllDown();
			HideAll ();
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Mettaton Fight Initiate
		if (EventNumber == 36)
		{
			// The key "Mettaton" is written and the music stopped before the first text.
			AddOnceOnly ("Mettaton");

			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();

			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 9));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll ();
			
			// The whole ManagePlayer component is disabled rather than only clearing canMove. It
			// is enabled again 2 s after the fight starts.
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().enabled = false;

			GameObject.Find ("Player").GetComponent<Animator>().SetBool("isMoving_up", true);
			GameObject.Find ("Player").GetComponent<Animator>().SetInteger("PlayerDirection", 0);

			// Five steps of Translate by Vector3.up times Time.deltaTime divided by 2.125, with
			// 0.01 s waits. The distance depends on frame time: at 60 frames per second each step
			// is about 0.0167 / 2.125 ≈ 0.0078 units, about 0.039 units in all.
			for (int i = 0; i < 5; i++) 
			{
				GameObject.Find ("Player").transform.Translate (Vector3.up * Time.deltaTime / 2.125f);
				yield return new WaitForSeconds (0.01f);
			}

			// isMoving_up is cleared after the five steps, so the walk animation covers only the
			// moves.
			GameObject.Find ("Player").GetComponent<Animator>().SetBool("isMoving_up", false);
			
			yield return new WaitForSeconds (3f);
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event>().ResetText(10);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 12));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll ();

			GameObject.Find ("Player").GetComponent<Animator>().SetBool("isMoving_up", true);
			GameObject.Find ("Player").GetComponent<Animator>().SetInteger("PlayerDirection", 0);
			
			for (int i = 0; i < 5; i++) 
			{
				GameObject.Find ("Player").transform.Translate (Vector3.up * Time.deltaTime / 2.125f);
				yield return new WaitForSeconds (0.01f);
			}
			
			GameObject.Find ("Player").GetComponent<Animator>().SetBool("isMoving_up", false);

			yield return new WaitForSeconds (3f);
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event>().ResetText(13);
			// The three parts are 0 to 9, 10 to 12 and 13 to 18, each followed by HideAll. The two
			// walks come between them.
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 18));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll();

			FormatAllDown ();

			// Attacked starts the fight with "Mettaton(Fight)". The overworld object and this
			// trigger are destroyed after 2 s.
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().Attacked (GameObject.Find ("Mettaton(Fight)"));
			
			yield return new WaitForSeconds(2f);
			
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().enabled = true;

			Destroy (GameObject.Find ("Mettaton_Overworld"));
			Destroy (this.gameObject);
		}

		//Mettaton doesnt want to kill you
		if (EventNumber == 37)
		{
			// One line, entries 0 to 1, then the trigger removes itself.
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll();
			FormatAllDown ();
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			
			Destroy(this.gameObject);
		}

		//Mettaton doesnt want to kill Doll
		if (EventNumber == 38)
		{
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			// The shared didFind field is reused as a checkpoint flag: it turns true when the
			// player's checkpointList holds "EventZone (METTATON FIGHT)". Not found shows 0 to 1,
			// found shows 2, and the trigger stays either way.
			didFind = false;

			GameObject player = GameObject.Find("Player");

			for (int q = 0; q < player.GetComponent<ManagePlayer> ().checkpointList.Length; q++)
			{
				if (player.GetComponent<ManagePlayer> ().checkpointList [q] == "EventZone (METTATON FIGHT)")
					didFind = true;
			}

			if (!didFind)
			{
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
				
				canContinue = false;
				while(!canContinue)
				{
					yield return null;
				}
			}

			else 
			{
				text.GetComponent<ManageText_Event>().ResetText(2);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
				
				canContinue = false;
				while(!canContinue)
				{
					yield return null;
				}
			}

			HideAll();
			FormatAllDown ();
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
		}

		//COUNTDOWN
		if (EventNumber == 39)
		{
			// fonts[0] at size 30 is used for the whole countdown, and fonts[1] at 40 is restored
			// at the end. The fixed waits add up to 1 + 6 + 4 × 4 + 8 + 8 + 1 = 40 s, plus the
			// time the player spends on the six texts.
			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();

			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<Text> ().fontSize = 30;

			// This object's own children 0, 1 and 2 are activated in turn: 0 at the start, 1 when
			// track 19 starts, and 2 with sounds[2] at the end.
			transform.GetChild(0).gameObject.SetActive (true);

			GetComponent<AudioSource> ().clip = sounds [1];
			GetComponent<AudioSource> ().Play ();

			yield return new WaitForSeconds (1f);

			// Track 18 starts 1 s after sounds[1], then 6 s pass before the first text.
			GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (18);

			yield return new WaitForSeconds (6f);

			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			yield return new WaitForSeconds (4f);
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event>().ResetText(1);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			yield return new WaitForSeconds (4f);
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);

			text.GetComponent<ManageText_Event>().ResetText(2);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			yield return new WaitForSeconds (4f);

			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event>().ResetText(5);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			yield return new WaitForSeconds (4f);

			// The music stops before entry 7, and track 19 starts after it.
			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();

			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event>().ResetText(7);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}

			HideAll ();

			GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (19);

			transform.GetChild(1).gameObject.SetActive (true);

			yield return new WaitForSeconds (8f);

			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<ManageText_Event>().ResetText(8);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 8));
			
			canContinue = false;
			while(!canContinue)
			{
				yield return null;
			}
			
			HideAll();

			yield return new WaitForSeconds(8f);

			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
			
			text.GetComponent<Text> ().font = fonts [1];
			text.GetComponent<Text> ().fontSize = 40;
			
			FormatAllDown ();
		
			transform.GetChild(2).gameObject.SetActive (true);

			GetComponent<AudioSource> ().clip = sounds [2];
			GetComponent<AudioSource> ().Play ();

			yield return new WaitForSeconds (1f);

			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;

			Destroy(this.gameObject);
		}

		//Sans2 FIGHT
		if (EventNumber == 40)
		{
			// After 2 s, "LC_sans" is shown and placed at x -10.085, 0.160369 above the player's
			// y. For a player at y 5 it goes to (-10.085, 5.160369, 0).
			yield return new WaitForSeconds (2f);

			GameObject.Find ("LC_sans").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("LC_sans").GetComponent<AudioSource> ().enabled = true;
			GameObject.Find ("LC_sans").transform.position = new Vector3 (-10.085f, GameObject.Find ("Player").transform.position.y + 0.160369f, 0);
			
			// The camera enters transition "number" 7, and this branch does not restore it before
			// the fight starts.
			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 7);

			onYes = true;
		
			bool foundIt = true;

			// This branch only reads "Sans2". Without it, the wait before the fight is 5 s; with
			// it, 2 s. The music stops in both cases.
			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] =="Sans2")
					foundIt = false;
			}
			
			//Part 1
			if (foundIt)
			{
				GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();

				yield return new WaitForSeconds(5f);
			}
			
			else 
			{
				GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();

				yield return new WaitForSeconds(2f);
			}

			GameObject.Find ("Player").GetComponent<ManagePlayer> ().Attacked (GameObject.Find ("Sans2(Fight)"));
			
			// Attacked receives the fight object first, and the trigger is destroyed in the same
			// frame.
			Destroy (this.gameObject);
		}

		//Royal scientist statue REALITY FAIL
		if (EventNumber == 41)
		{
			// Pan statue under the key "rh_013 Pan": entries 0 and 2 before the prompt and 3 after
			// a purchase. There is no text for a later visit, and the branch goes straight to the
			// shared wait.
			onYes = true;
			
			bool foundIt = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rh_013 Pan")
					foundIt = false;
			}
			
			//Part 1
			if (foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (0);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				text.GetComponent<ManageText_Event> ().ResetText (2);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
				
				shopClickYes = 2;
				
				while (shopClickYes == 2) 
				{
					yield return null;
				}
				
				GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
				
				//Bought
				if (shopClickYes == 1) 
				{
					didFind = false;
					AttemptToAddPlayerItem ("Burnt Pan");
					
					if (didFind) 
					{ 
						AddOnceOnly ("rh_013 Pan");
						
						//Default Settings
						text.GetComponent<ManageText_Event> ().ResetText (3);
						StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
					}
				}
				
				if (shopClickYes == 0)
				{
					canContinue = true;
				}
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;

			// "pan" and "rh_013 pan" are destroyed only when the answer was yes and the item was
			// added.
			if (didFind && shopClickYes == 1)
			{
				Destroy (GameObject.Find ("pan"));
				Destroy (GameObject.Find ("rh_013 pan"));
			}
		}

		//Royal scientist statue TRUE LAB
		if (EventNumber == 42)
		{
			// Same flow as the pan statue, with the key "rl_005 Hero" and the item "L. Hero".
			// "hero" and "rl_005 hero" are destroyed after a successful purchase.
			onYes = true;
			
			bool foundIt = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rl_005 Hero")
					foundIt = false;
			}
			
			//Part 1
			if (foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (0);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				text.GetComponent<ManageText_Event> ().ResetText (2);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
				
				shopClickYes = 2;
				
				while (shopClickYes == 2) 
				{
					yield return null;
				}
				
				GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
				
				//Bought
				if (shopClickYes == 1) 
				{
					didFind = false;
					AttemptToAddPlayerItem ("L. Hero");
					
					if (didFind) 
					{ 
						AddOnceOnly ("rl_005 Hero");
						
						//Default Settings
						text.GetComponent<ManageText_Event> ().ResetText (3);
						StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
					}
				}
				
				if (shopClickYes == 0)
				{
					canContinue = true;
				}
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
				
			if (didFind && shopClickYes == 1)
			{
				Destroy (GameObject.Find ("hero"));
				Destroy (GameObject.Find ("rl_005 hero"));
			}
		}

		//ALPHYS
		if (EventNumber == 43)
		{
			// Three outcomes by key. "rl_009 Alphys", written by EventNumber 46, shows 4 to 6.
			// Otherwise the first visit plays the long scene and writes "rl_004 Amalga2", and
			// later visits show 2 to 3.
			onYes = true;

			bool didNotFind2 = true;
			bool didNotFind3 = true;

			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rl_009 Alphys")
					didNotFind2 = false;
			}

			if (didNotFind2) 
			{
				for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
				{
					if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rl_004 Amalga2")
						didNotFind3 = false;
				}

				if (didNotFind3)
				{
					text.GetComponent<ManageText_Event> ().ResetText (0);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
					canContinue = false;
					
					// The key is written right after entry 0 starts, before the player closes it,
					// so it is already present while the rest of the scene plays.
					AddOnceOnly ("rl_004 Amalga2");
					
					while (!canContinue) 
					{
						yield return null;
					}
					
					canContinue = false;
					HideAll ();
					
					// Reaches a sibling through transform.parent and enables the Animator on the
					// parent's child 8. This object must keep its place under that parent.
					transform.parent.gameObject.transform.GetChild(8).gameObject.GetComponent<Animator> ().enabled = true;

					GameObject.Find ("Music").GetComponent<MusicControl> ().pauseTrack ();
					
					// sounds[2] plays three times, at 0 s, 0.6 s and 1.2 s, then sounds[1] at 2.2
					// s. The music resumes 2 s after that.
					GetComponent<AudioSource>().clip = sounds[2];
					GetComponent<AudioSource>().Play();

					yield return new WaitForSeconds (0.6f);

					GetComponent<AudioSource>().clip = sounds[2];
					GetComponent<AudioSource>().Play();
					
					yield return new WaitForSeconds (0.6f);
					
					GetComponent<AudioSource>().clip = sounds[2];
					GetComponent<AudioSource>().Play();

					yield return new WaitForSeconds (1f);

					GetComponent<AudioSource>().clip = sounds[1];
					GetComponent<AudioSource>().Play();

					yield return new WaitForSeconds(2f);

					GameObject.Find ("Music").GetComponent<MusicControl> ().resumeTrack ();

					FormatTextNoIcon();
					text.SetActive (true);
					Text_box.SetActive (true);
					
					text.GetComponent<ManageText_Event> ().ResetText (1);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
					
					canContinue = false;
					while (!canContinue) 
					{
						yield return null;
					}
					
					canContinue = false;
				}
				
				else if (!didNotFind3) 
				{
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (2);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
					
					while (!canContinue) 
					{
						yield return null;
					}
					
					canContinue = false;
				}
			}

			else 
			{
				text.GetComponent<ManageText_Event> ().ResetText (4);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 6));
				
				while (!canContinue) 
				{
					yield return null;
				}
				
				canContinue = false;
			}

			HideAll();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Vaporwave Battle Start
		if (EventNumber == 44)
		{
			// Reads the key written by EventNumber 43: without "rl_004 Amalga2", entry 0 is shown;
			// with it, entries 1 to 3. The two ifs are separate but exclusive, because didNotFind3
			// does not change between them.
			onYes = true;

			bool didNotFind3 = true;

			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] == "rl_004 Amalga2")
					didNotFind3 = false;
			}

			if (didNotFind3) 
			{
				text.GetComponent<ManageText_Event> ().ResetText (0);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				canContinue = false;
			}

			if (!didNotFind3) 
			{
				text.GetComponent<ManageText_Event> ().ResetText (1);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
				
				while (!canContinue) 
				{
					yield return null;
				}
				
				canContinue = false;
			}

			HideAll();
			
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//VHS VOICEOVER event
		if (EventNumber == 45)
		{
			// Menu loop. Each pass shows Canvas child 11, resets the heart cursor and waits for a
			// choice. vhsClickYes 0 to 3 each play one tape with music tracks 21 to 24, and 5
			// closes the menu. A value of 4 matches no tape and only fades the music out and back
			// in.
			bool closedVhsMenu = false;

			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<Text>().font = fonts[0];
			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<ManageText_Event> ().ResetText (0);
			StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			canContinue = false;
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;

			HideAll();

			while (!closedVhsMenu)
			{
				GameObject.Find ("Canvas").transform.GetChild(11).gameObject.SetActive (true);
				
				// The cursor "heartSelectV" is put back to (156.2, 117.3, 0) on every pass, so the
				// menu always reopens with the cursor there.
				GameObject.Find ("heartSelectV").GetComponent<RectTransform> ().localPosition = new Vector3 (156.2f, 117.3f, 0);

				// Waits while Z is still held, so the press that opened this event or closed the
				// last tape does not count as a menu choice.
				while (Input.GetKey (KeyCode.Z))
					yield return null;

				// vhsClickYes starts at 0 and vhsIsSelected at true. The loop ends when something
				// else clears vhsIsSelected, and if vhsClickYes was never changed, the first tape
				// plays.
				vhsClickYes = 0;
				vhsIsSelected = true;

				while (vhsIsSelected)
				{
					yield return null;
				}

				GameObject.Find ("Canvas").transform.GetChild (11).gameObject.SetActive (false);
				
				if (vhsClickYes != 5)
				{
					GameObject.Find ("fade_vhs").GetComponent<Animator>().enabled = true;
					GameObject.Find ("fade_vhs").GetComponent<Animator>().SetBool("change", true);
					
					// Fades the music from volume 1 down by 0.01 per wait until it is 0.2 or
					// lower: about 80 steps, each at least one frame, so roughly 1.3 s at 60
					// frames per second. Float steps accumulate rounding, so the last value is
					// near 0.2 rather than exact.
					float i = 1f;
					while (i > 0.2f)
					{
						yield return new WaitForSeconds(0.01f);
						// print logs the volume on every step of the fade.
						print ("volume is: " + i);
						GameObject.Find ("Music").GetComponent<AudioSource>().volume = i;
						i -= 0.01f;
					}
				}
				
				if (vhsClickYes == 0)
				{
					// Tape 0 opens with a line using sounds[0], then alternates two voices:
					// fonts[1] at 35 with sounds[3], and fonts[0] at 40 with sounds[2].
					GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
					GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (21);
					
					// sounds[1] plays on this object's own AudioSource alongside the new track.
					GetComponent<AudioSource> ().clip = sounds [1];
					GetComponent<AudioSource> ().Play ();
					
					FormatTextNoIcon ();
					text.SetActive (true);
					Text_box.SetActive (true);
					
					text.GetComponent<AudioSource> ().clip = sounds [0];

					text.GetComponent<ManageText_Event> ().ResetText (1);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;

					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];

					text.GetComponent<ManageText_Event> ().ResetText (2);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [2];
					
					text.GetComponent<ManageText_Event> ().ResetText (3);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 3));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;

					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (4);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 6));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;

					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [2];
					
					text.GetComponent<ManageText_Event> ().ResetText (7);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;

					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (8);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 8));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [2];
					
					text.GetComponent<ManageText_Event> ().ResetText (9);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 9));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (10);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 10));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					HideAll ();
				}
				
				if (vhsClickYes == 1)
				{
					// Tape 1 alternates fonts[2] with sounds[4] and fonts[1] with sounds[3],
					// mostly at size 35. The second line uses size 30.
					GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
					GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (22);
					
					FormatTextNoIcon ();
					text.SetActive (true);
					Text_box.SetActive (true);
					
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [2];
					text.GetComponent<AudioSource> ().clip = sounds [4];
					
					text.GetComponent<ManageText_Event> ().ResetText (11);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 11));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 30;
					text.GetComponent<Text> ().font = fonts [2];
					text.GetComponent<AudioSource> ().clip = sounds [4];
					
					text.GetComponent<ManageText_Event> ().ResetText (12);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 12));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;

					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];

					text.GetComponent<ManageText_Event> ().ResetText (13);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 13));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [2];
					text.GetComponent<AudioSource> ().clip = sounds [4];
					
					text.GetComponent<ManageText_Event> ().ResetText (14);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 14));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (15);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 15));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [2];
					text.GetComponent<AudioSource> ().clip = sounds [4];
					
					text.GetComponent<ManageText_Event> ().ResetText (16);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 16));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (17);
					// Entries 17 to 19 form one part, and entry 24 plays between 20 and 21 to 22,
					// so tape 1 does not read the array in order.
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 19));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [2];
					text.GetComponent<AudioSource> ().clip = sounds [4];
					
					text.GetComponent<ManageText_Event> ().ResetText (20);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 20));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (24);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 24));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [2];
					text.GetComponent<AudioSource> ().clip = sounds [4];
					
					text.GetComponent<ManageText_Event> ().ResetText (21);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 22));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (23);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 23));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					HideAll ();
				}

				if (vhsClickYes == 2)
				{
					// Tape 2 alternates fonts[0] at 40 with sounds[5] and fonts[1] at 35 with
					// sounds[3], over single entries 25 to 34.
					GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
					GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (23);
					
					FormatTextNoIcon ();
					text.SetActive (true);
					Text_box.SetActive (true);
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [5];

					text.GetComponent<ManageText_Event> ().ResetText (25);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 25));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (26);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 26));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [5];
					
					text.GetComponent<ManageText_Event> ().ResetText (27);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 27));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (28);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 28));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [5];
					
					text.GetComponent<ManageText_Event> ().ResetText (29);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 29));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (30);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 30));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [5];
					
					text.GetComponent<ManageText_Event> ().ResetText (31);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 31));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (32);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 32));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [5];
					
					text.GetComponent<ManageText_Event> ().ResetText (33);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 33));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (34);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 34));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					HideAll ();
				}
				
				if (vhsClickYes == 3)
				{
					// Tape 3 alternates fonts[0] at 40 with sounds[6] and fonts[1] at 35 with
					// sounds[3]. One part runs from 43 to 44.
					GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
					GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (24);
					
					FormatTextNoIcon ();
					text.SetActive (true);
					Text_box.SetActive (true);
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [6];

					text.GetComponent<ManageText_Event> ().ResetText (35);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 35));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (36);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 36));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [6];
					
					text.GetComponent<ManageText_Event> ().ResetText (37);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 37));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (38);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 38));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [6];
					
					text.GetComponent<ManageText_Event> ().ResetText (39);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 39));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (40);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 40));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [6];
					
					text.GetComponent<ManageText_Event> ().ResetText (41);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 41));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (42);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 42));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 40;
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<AudioSource> ().clip = sounds [6];
					
					text.GetComponent<ManageText_Event> ().ResetText (43);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 44));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					text.GetComponent<Text> ().fontSize = 35;
					text.GetComponent<Text> ().font = fonts [1];
					text.GetComponent<AudioSource> ().clip = sounds [3];
					
					text.GetComponent<ManageText_Event> ().ResetText (45);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 45));
					
					while (!canContinue) {
						yield return null;
					}
					
					canContinue = false;
					
					HideAll ();
				}

				// Choosing 5 restores fonts[0] at 40, ends the loop, frees the player and clears
				// textRunning. No fade runs for this choice.
				if (vhsClickYes == 5)
				{
					text.GetComponent<Text> ().font = fonts [0];
					text.GetComponent<Text> ().fontSize = 40;

					closedVhsMenu = true;

					GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
					GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
				}

				if (vhsClickYes != 5)
				{
					//Default Settings
					GameObject.Find ("fade_vhs").GetComponent<Animator>().SetBool("change", false);
					// After any other choice, the fade Animator's "change" is cleared, track 16
					// restarts, and volume climbs from 0.2 by 0.01 per wait while it stays below
					// 1.01. The last value written is about 1.0, and AudioSource volume is clamped
					// to the 0 to 1 range.
					GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
					GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (16);
					
					float i = 0.2f;
					while (i < 1.01f)
					{
						yield return new WaitForSeconds(0.01f);
						print ("volume is: " + i);
						GameObject.Find ("Music").GetComponent<AudioSource>().volume = i;
						i += 0.01f;
					}
				}
			}
		}

		//Tapestry to Alphys Battle
		if (EventNumber == 46)
		{
			// The key "rl_009 Alphys" is written first; EventNumber 43 reads it. The music gets
			// -1, the camera "number" 6 and "AnimatedSprite 1" character 15.
			AddOnceOnly ("rl_009 Alphys");

			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
			GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (-1);

			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("number", 6);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger ("next", 0);

			GameObject.Find ("AnimatedSprite 1").GetComponent<Animator> ().SetInteger ("character", 15);
			GameObject.Find ("AnimatedSprite 1").GetComponent<Animator> ().SetInteger ("next", 0);

			// This object's children are used by index. Child 2 is hidden at the start and child 0
			// activated. Child 1 has its sprite cycled through sprites[0] to [3], and later its
			// Animator and its own children 0 to 2 are switched on.
			transform.GetChild (2).gameObject.SetActive (false);

			yield return new WaitForSeconds (3f);

			ShowAll();
			
			FormatTextIcon();
			icon.GetComponent<Animator>().SetInteger ("character", 11);
			icon.GetComponent<Animator>().SetInteger("next", 0);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}
			
			canContinue = false;
			// The icon's "next" steps through 0, 2 and 3 across entries 0, 1 and 2, and is later
			// set to 0 and then 1.
			icon.GetComponent<Animator>().SetInteger("next", 2);

			text.GetComponent<ManageText_Event>().ResetText(1);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}

			canContinue = false;
			icon.GetComponent<Animator>().SetInteger("next", 3);

			text.GetComponent<ManageText_Event>().ResetText(2);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}

			canContinue = false;

			HideAll ();

			transform.GetChild(1).gameObject.GetComponent<SpriteRenderer> ().sprite = sprites [0];
			transform.GetChild (0).gameObject.SetActive (true);
			GetComponent<AudioSource>().clip = sounds[2];
			GetComponent<AudioSource>().Play();
			
			yield return new WaitForSeconds (1f);
			
			transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sprite = sprites [1];
			
			yield return new WaitForSeconds (2f);

			// This object's AudioSource volume is set to 0.5 here and stays there for every later
			// clip it plays in this branch.
			GetComponent<AudioSource> ().volume = 0.5f;
			
			GetComponent<AudioSource> ().clip = sounds [3];
			GetComponent<AudioSource> ().Play();

			yield return new WaitForSeconds (2f);

			ShowAll();

			FormatTextIcon();
			icon.GetComponent<Animator>().SetInteger ("character", 11);
			icon.GetComponent<Animator>().SetInteger("next", 0);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			// The sprite of child 1 changes to sprites[2] while entries 3 to 5 show. After the box
			// hides, it becomes sprites[3] and then sprites[1] at 3 s intervals.
			transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sprite = sprites [2];

			text.GetComponent<ManageText_Event>().ResetText(3);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}

			canContinue = false;

			HideAll ();

			yield return new WaitForSeconds (3f);

			transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sprite = sprites [3];

			yield return new WaitForSeconds (3f);

			transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sprite = sprites [1];

			yield return new WaitForSeconds (3f);

			ShowAll();

			FormatTextIcon();
			icon.GetComponent<Animator>().SetInteger ("character", 11);
			icon.GetComponent<Animator>().SetInteger("next", 1);

			text.GetComponent<ManageText_Event>().ResetText(6);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 6));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}

			canContinue = false;

			HideAll ();

			GetComponent<AudioSource>().clip = sounds[5];
			GetComponent<AudioSource>().Play();

			transform.GetChild (1).gameObject.transform.GetChild (0).gameObject.SetActive (true);
			transform.GetChild (1).gameObject.transform.GetChild (1).gameObject.SetActive (true);

			// sounds[5] plays as child 1's children 0 and 1 appear and its Animator is enabled.
			// The camera gets "next" 1 after 4 s, and "AnimatedSprite 1" gets "next" 1 after 2 s
			// more.
			transform.GetChild (1).gameObject.GetComponent<Animator> ().enabled = true;

			yield return new WaitForSeconds (4f);

			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 1);

			yield return new WaitForSeconds (2f);

			GameObject.Find ("AnimatedSprite 1").GetComponent<Animator> ().SetInteger ("next", 1);

			yield return new WaitForSeconds (3f);

			ShowAll();
			
			FormatAllUpIcon();
			icon.GetComponent<Animator>().SetInteger ("character", 12);
			icon.GetComponent<Animator>().SetInteger("next", 0);
			
			// The last line uses fonts[1] at 35 with sounds[4] and icon character 12. The
			// defaults, fonts[0] at 40, are restored right after.
			text.GetComponent<Text> ().fontSize = 35;
			text.GetComponent<Text> ().font = fonts [1];
			text.GetComponent<AudioSource>().clip = sounds[4];
			
			text.GetComponent<ManageText_Event>().ResetText(7);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
			
			while (!canContinue) {
				yield return null;
			}

			canContinue = false;

			HideAll ();

			FormatAllDown ();

			text.GetComponent<Text> ().fontSize = 40;
			text.GetComponent<Text> ().font = fonts [0];

			yield return new WaitForSeconds (3f);

			GetComponent<AudioSource>().clip = sounds[6];
			GetComponent<AudioSource>().Play();

			transform.GetChild (1).gameObject.transform.GetChild (2).gameObject.SetActive (true);
			// The SpriteRenderer on "AnimatedSprite 1" is disabled while child 2 of child 1
			// flashes for 0.5 s between two plays of sounds[6].
			GameObject.Find ("AnimatedSprite 1").GetComponent<SpriteRenderer> ().enabled = false;

			yield return new WaitForSeconds (0.5f);
				
			transform.GetChild (1).gameObject.transform.GetChild (2).gameObject.SetActive (false);

			GetComponent<AudioSource>().clip = sounds[6];
			GetComponent<AudioSource>().Play();

			yield return new WaitForSeconds (1f);

			GameObject.Find ("Main Camera").GetComponent<CameraControl> ().isTransition = false;
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger ("number", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().SetInteger("next", 0);
			GameObject.Find ("Main Camera").GetComponent<Animator> ().enabled = false;

			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;

			// The music restarts on track 16 after the camera is restored, and the object is
			// destroyed.
			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
			GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (16);

			Destroy(this.gameObject);
		}

		//LOONY BEAN SHOP
		if (EventNumber == 47)
		{
			// The first visit writes "rmtt_001 Junk" immediately and plays four parts: 8 to 10, 4,
			// 11, then 6 to 7. Later visits play entry 5. Both then open the prompt, and the key
			// does not block buying, so "Junk Food" can be bought on every visit.
			onYes = true;
			
			bool foundIt = true;
			
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];

			for (int q = 0; q < GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects.Length; q++) 
			{
				if(GameObject.Find ("Player").GetComponent<ManagePlayer> ().certainOnceOnlyObjects [q] =="rmtt_001 Junk")
					foundIt = false;
			}
			
			//Part 1
			if (foundIt)
			{
				AddOnceOnly("rmtt_001 Junk");

				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (8);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 10));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
				text.GetComponent<ManageText_Event> ().ResetText (4);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 4));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;

				text.GetComponent<ManageText_Event> ().ResetText (11);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 11));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;

				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (6);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
			}

			else if (!foundIt)
			{
				//Default Settings
				text.GetComponent<ManageText_Event> ().ResetText (5);
				StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 5));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				//Default Settings
				canContinue = false;
			}

			GameObject.Find ("Canvas").transform.GetChild(7).gameObject.SetActive (true);
			
			shopClickYes = 2;
			
			while (shopClickYes == 2) 
			{
				yield return null;
			}
			
			GameObject.Find ("Canvas").transform.GetChild (7).gameObject.SetActive (false);
			
			// A yes adds "Junk Food" and shows entry 2 only if the add set didFind. A no sets
			// canContinue so the wait below passes.
			if (shopClickYes == 1) 
			{
				didFind = false;
				AttemptToAddPlayerItem ("Junk Food");
				
				if (didFind) 
				{
					//Default Settings
					text.GetComponent<ManageText_Event> ().ResetText (2);
					StartCoroutine (text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 2));
				}
			}
			
			if (shopClickYes == 0)
			{
				canContinue = true;
			}
			
			//Default Settings
			while (!canContinue) 
			{
				yield return null;
			}
			
			canContinue = false;
			HideAll();
			GameObject.Find ("Detection").GetComponent<ManageDetection> ().textRunning = false;
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().canMove = true;
		}

		//Magic Mirror Nothing text
		if (EventNumber == 48)
		{
			// Shows the whole range, 0 to text_Array.Length - 1, with the raised no-icon layout.
			FormatAllUpNoIcon ();
			text.SetActive (true);
			Text_box.SetActive (true);

			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, text_Array.Length - 1));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}
			
			HideAll();
			FormatAllDown ();
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
		}

		//Player best friend
		if (EventNumber == 49)
		{
			// Movement stays on while isThatOneCharaEvent is set and child 0 appears. The
			// coroutine polls the player's y each frame until it reaches 12.81453, then locks
			// movement and disables child 0's CharaMove.
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			
			GameObject.Find ("Player").GetComponent<ManagePlayer>().isThatOneCharaEvent = true;
			transform.GetChild(0).gameObject.SetActive (true);

			while (GameObject.Find ("Player").transform.position.y < 12.81453f)
			{
				yield return null;
			}

			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = false;

			//Chara Cap
			transform.GetChild(0).gameObject.GetComponent<CharaMove>().enabled = false;
			// isMoving_down is cleared on child 0's Animator so it stops its walk at the same
			// moment its movement script is disabled.
			transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("isMoving_down", false);
			
			yield return new WaitForSeconds(4f);
			
			//if completeRoutes is beginner
			if (GameObject.Find ("Player").GetComponent<ManagePlayer>().completeRoutes < 1)
			{
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(8);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 10));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(11);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 25));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(26);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 40));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(41);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 50));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(51);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 60));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				FormatAllDown ();
			}
			
			//if completeRoutes is inf
			else if (GameObject.Find ("Player").GetComponent<ManagePlayer>().completeRoutes == 1)
			{
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				// completeRoutes 1 continues with entries 61 to 66 and 67 to 68.
				text.GetComponent<ManageText_Event>().ResetText(61);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 66));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(67);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 68));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
			}
			
			//if completeRoutes is std
			else if (GameObject.Find ("Player").GetComponent<ManagePlayer>().completeRoutes == 2)
			{
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);

				text.GetComponent<AudioSource>().clip = sounds[0];

				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				// completeRoutes 2 adds entries 69 to 76 in a single part.
				text.GetComponent<ManageText_Event>().ResetText(69);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 76));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
			}
			
			//if completeRoutes is std inf
			else if (GameObject.Find ("Player").GetComponent<ManagePlayer>().completeRoutes == 3)
			{
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				// completeRoutes 3 adds entries 77 to 83.
				text.GetComponent<ManageText_Event>().ResetText(77);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 83));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
			}
			
			//if completeRoutes is pacifist
			else if (GameObject.Find ("Player").GetComponent<ManagePlayer>().completeRoutes > 3)
			{
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
				
				canContinue = false;
				while (!canContinue) {
					yield return null;
				}
				
				HideAll();
				
				yield return new WaitForSeconds(4f);
				
				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				// completeRoutes above 3 adds entries 84 to 101 in one part.
				text.GetComponent<ManageText_Event>().ResetText(84);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 101));
				
				canContinue = false;
				while (!canContinue) {
				yield return null;
				}

				HideAll();
			}

			// After the speech the music stops. Child 1 appears after 1 s and child 2 after 3 s
			// more, and a new scene loads 3 s later.
			GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
			yield return new WaitForSeconds(1f);
			transform.GetChild(1).gameObject.SetActive(true);
			yield return new WaitForSeconds(3f);

			transform.GetChild(2).gameObject.SetActive(true);
			yield return new WaitForSeconds(3f);

			// PacifistActs exactly -1 loads "CreditsG"; any other value, including -2, loads
			// "Flowey".
			if (GameObject.Find ("Player").GetComponent<ManagePlayer>().PacifistActs == -1)
			{
				Application.LoadLevel("CreditsG");
			}

			else
			{
				Application.LoadLevel("Flowey");
			}
		}

		//Trash Can
		if (EventNumber == 50)
		{
			// One line, entry 0, then the layout is reset and movement returned. The object stays,
			// so it can be read again.
			FormatTextNoIcon();
			text.SetActive (true);
			Text_box.SetActive (true);
			
			text.GetComponent<AudioSource>().clip = sounds[0];
			
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}
			
			HideAll();
			FormatAllDown ();
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
		}

		//VHS Power Event
		if (EventNumber == 51)
		{
			// Runs only when funValue is exactly 4; otherwise it just restores movement. The
			// object is destroyed in both cases.
			if (GameObject.Find ("Player").GetComponent<ManagePlayer>().funValue == 4)
			{
				GameObject.Find ("Music").GetComponent<MusicControl> ().pauseTrack ();

				//Default Setting
				FormatAllUpNoIcon();
				text.SetActive (true);
				// Child 0 of the text object is shown during the first part, entries 0 to 6 with
				// sounds[1] playing on this object, and is hidden before entry 7.
				text.transform.GetChild(0).gameObject.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				//Part 1
				GetComponent<AudioSource>().clip = sounds[1];
				GetComponent<AudioSource>().Play();
				
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 6));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				text.transform.GetChild(0).gameObject.SetActive (false);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(7);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 7));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				HideAll();
				FormatAllDown();

				GameObject.Find ("Music").GetComponent<MusicControl> ().resumeTrack ();
			}
			
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			Destroy(this.gameObject);
		}

		//VHS Ladder Event
		if (EventNumber == 52)
		{
			// Runs only for funValue 5. This object's child 0, with its children 1 and 2, plays
			// for 8 s on track 25, then entry 1 shows and track 14 starts. The object is destroyed
			// whatever funValue holds.
			if (GameObject.Find ("Player").GetComponent<ManagePlayer>().funValue == 5)
			{
				GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
				transform.GetChild(0).gameObject.SetActive (true);

				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				//Part 1
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				HideAll ();
				
				transform.GetChild(0).transform.GetChild(2).gameObject.SetActive (true);
				transform.GetChild(0).transform.GetChild(1).gameObject.SetActive (true);
				
				// Child 2 is activated before its Animator is enabled, and child 1 is shown in the
				// same frame.
				transform.GetChild(0).transform.GetChild(2).gameObject.GetComponent<Animator> ().enabled = true;
				
				GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (25);

				yield return new WaitForSeconds (8f);

				transform.GetChild(0).gameObject.SetActive (false);

				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(1);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
				
				canContinue = false;
				// The music stops after entry 1 starts but before the wait, so the last line plays
				// in silence.
				GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();

				while (!canContinue) 
				{
					yield return null;
				}
				
				HideAll();
				FormatAllDown ();

				GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (14);
			}
			
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			Destroy(this.gameObject);
		}

		//VHS Running Event
		if (EventNumber == 53)
		{
			// Same as EventNumber 52 but for funValue 6, ending on track 16 instead of 14.
			if (GameObject.Find ("Player").GetComponent<ManagePlayer>().funValue == 6)
			{
				GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();
				transform.GetChild(0).gameObject.SetActive (true);

				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				//Part 1
				text.GetComponent<ManageText_Event>().ResetText(0);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
				
				canContinue = false;
				while (!canContinue) 
				{
					yield return null;
				}
				
				HideAll ();
				
				transform.GetChild(0).transform.GetChild(2).gameObject.SetActive (true);
				transform.GetChild(0).transform.GetChild(1).gameObject.SetActive (true);
				
				transform.GetChild(0).transform.GetChild(2).gameObject.GetComponent<Animator> ().enabled = true;
				
				GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (25);

				yield return new WaitForSeconds (8f);

				transform.GetChild(0).gameObject.SetActive (false);

				//Default Settings
				FormatTextNoIcon();
				text.SetActive (true);
				Text_box.SetActive (true);
				
				text.GetComponent<AudioSource>().clip = sounds[0];
				
				text.GetComponent<ManageText_Event>().ResetText(1);
				StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 1));
				
				canContinue = false;
				GameObject.Find ("Music").GetComponent<MusicControl> ().stopTrack ();

				while (!canContinue) 
				{
					yield return null;
				}
				
				HideAll();
				FormatAllDown ();

				GameObject.Find ("Music").GetComponent<MusicControl> ().startTrack (16);
			}
			
			GameObject.Find ("Player").GetComponent<ManagePlayer>().canMove = true;
			Destroy(this.gameObject);
		}

		if (EventNumber == 54)
		{
			// Starts the fight with "Chara(Fight)" and nothing else. Movement and the object are
			// left as they are.
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().Attacked (GameObject.Find ("Chara(Fight)"));
		}

		//Credits With Player Sans, then create Soul Yourself Event
		if (EventNumber == 55)
		{
			// Hides "LC_sans" and the player's sprite and destroys "fade". After 3 s it switches
			// on the AudioSource of "LC_sans (cutscene)", then waits 15 s before the line with
			// icon character 99.
			GameObject.Find ("LC_sans").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("Player").GetComponent<SpriteRenderer> ().enabled = false;
			
			Destroy (GameObject.Find ("fade"));
			
			yield return new WaitForSeconds(3f);
			
			GameObject.Find ("LC_sans (cutscene)").GetComponent<AudioSource> ().enabled = true;
			
			yield return new WaitForSeconds(15f);
			
			text.GetComponent<Text> ().font = fonts [0];
			text.GetComponent<AudioSource>().clip = sounds[0];
			text.GetComponent<Text> ().fontSize = 35;
			
			ShowAll();
			
			FormatAllUpIcon();
			
			icon.GetComponent<Animator>().SetInteger("character", 99);
			
			text.GetComponent<ManageText_Event>().ResetText(0);
			StartCoroutine(text.GetComponent<ManageText_Event> ().FilterText (text_Array, this.gameObject, 0));
			
			canContinue = false;
			while (!canContinue) {
				yield return null;
			}
			
			canContinue = false;
			
			HideAll ();
			
			// Child 4 of "ChildChara" is activated after the line closes.
			GameObject.Find ("ChildChara").transform.GetChild(4).gameObject.SetActive (true);
			
			// isEndRebellion is set true before SaveLoad's Save and then Load are called, in that
			// order. The "Credits" scene loads 7 s later.
			GameObject.Find ("Player").GetComponent<ManagePlayer>().isEndRebellion = true;
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad>().Save();
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad>().Load();
			
			yield return new WaitForSeconds(7f);
			
			Application.LoadLevel("Credits");
		}
		
		// Reached after every branch, including when no EventNumber matched. Inventory use comes
		// back, and zCanPress is set on the first ManageDetection found on the player or its
		// children.
		GameObject.Find ("Player").GetComponent<ManagePlayer> ().canInven = true;
		GameObject.Find ("Player").GetComponentInChildren<ManageDetection> ().zCanPress = true;
	}
}
