/*
 * Handles taps on the scene. For each touch that begins, a ray is cast from the main camera up to
 * 20 units, and the tag of the collider it hits decides which branch runs. A branch can play a
 * sound through SoundEffectsScript, play a legacy Animation clip, show an inventory texture and a
 * pickup caption, set flags on other scripts, or retag or destroy the object so it reacts only
 * once. Delayed follow-ups run as coroutines on this component. After the touch loop, Update
 * checks flags and a counter filled by earlier taps to unlock the crawl-hole trigger and the safe.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PickUpObjects : MonoBehaviour {
	
	/// <summary>
	/// Must carry a SoundEffectsScript component. GetComponent by string returns null when the
	/// component is missing, and most branches call straight into it, so a missing component
	/// throws.
	/// </summary>
	public GameObject soundEffectsHolder;
	public GameObject scriptHolderKey;
	public GameObject key;
	public GameObject key2;
	public GameObject cat;
	public GameObject bokHyllaAnim;
	public GameObject room6TrappaTrigger;
	public GameObject smashWallTrigger;
	public GameObject sledgeHammerTexture;
	public GameObject doll2;
	public GameObject electricLuckaClosed;
	public GameObject electricLuckaOpen;
	public GameObject electricLuckaTrigger;
	public GameObject textHolderNeedFuse;
	public GameObject fuseTexture;
	public GameObject fuseTrigger;
	public GameObject codePaper2;
	public GameObject code2Texture;
	public GameObject code1Texture;
	public GameObject code3Texture;
	public GameObject code4Texture;
	/// <summary>
	/// Set true by the "box1" tap. Together with box2Gone, this gates krypHoleTrigger at the end of
	/// Update.
	/// </summary>
	public bool box1Gone;
	public bool box2Gone;
	public GameObject krypHoleTrigger;
	public GameObject doorTrigger;
	/// <summary>
	/// Set true by the "spett" tap.
	/// </summary>
	public bool doorNotJamed;
	public GameObject spak;
	public GameObject fallStop;
	/// <summary>
	/// Incremented once per collected code paper. When it equals exactly 4, the safe is told the
	/// code is found.
	/// </summary>
	public int codeCounter;
	public GameObject safeDoorHolder;
	public GameObject vajjerTexture;
	public GameObject motorTrigger;
	public GameObject motor;
	public GameObject motorKnappen;
	/// <summary>
	/// Public and read by motorRun; it is not set in this class. When true, the next motor press
	/// moves the wire and grille, then clears the flag.
	/// </summary>
	public bool vajjerOK;
	public GameObject vajjeranimation;
	public GameObject galleranimation;
	public GameObject gallerTrigger;
	public GameObject textHolderUseMotor;
	public GameObject skelettKiller;
	public GameObject pusselDoorHolder;
	public GameObject padLockKeyTexture;
	public GameObject pipeTexture;
	public GameObject pipeTrigger;
	/// <summary>
	/// Public gate for the "pipe2" tap; it is not set in this class. While false, tapping "pipe2"
	/// does nothing.
	/// </summary>
	public bool standInPosGas2;
	public GameObject gasStopWall;
	public GameObject gasTrigger2;
	public GameObject gasWall;
	public GameObject gas1;
	public GameObject gas2;
	public GameObject codeBehindClock;
	public GameObject vapenOnPlayer;
	public GameObject vapenKnapp;
	public GameObject jailKeyTexture;
	public GameObject haveJailKeyHolder;
	public GameObject barrelsAnim;
	public GameObject barrel;
	public GameObject lighter;
	public GameObject gunPowder;
	public GameObject havegunPowderHolder;
	public GameObject haveLighterHolder;
	
	public GameObject LuckaLOpen;
	public GameObject LuckaROpen;
	public GameObject LuckaL2Open;
	public GameObject LuckaR2Open;
	public GameObject vapenHolder;
	
	public GameObject hyllaRasad;
	public GameObject rustyCan;
	public GameObject ironSpett;
	public GameObject spider;
	
	/// <summary>
	/// Caption objects shown on pickup. Each has its TextDisapear.timer() started right after
	/// activation.
	/// </summary>
	public GameObject PieceOfPaperObjectText;
	public GameObject SledgeHammerObjectText;
	public GameObject ElectricalFuseObjectText;
	public GameObject RopeObjectText;
	public GameObject PadlockKeyObjectText;
	public GameObject RustyPipeObjectText;
	public GameObject MetalRodObjectText;
	public GameObject JailKeyObjectText;
	public GameObject LighterObjectText;
	public GameObject GunpowderObjectText;
	
	public GameObject slendrinaFlying;
	/// <summary>
	/// True while a motor sound is running. Cleared at the end of motorRun's 3 s wait, so
	/// overlapping presses don't restart the sound.
	/// </summary>
	public bool motorLjudSpelas;
	/// <summary>
	/// Set once the motor has run with the wire in place. It blocks further "motorknapp" taps.
	/// </summary>
	public bool gallerBorta;
	
	public virtual void  Start() {
	
	}
	
	public virtual void  Update() {
		//saker som ska hända fortlöpande
		
		//kolla touch
		RaycastHit hit = new RaycastHit();     //kolla vad spelaren ska (oavsett hur finger gör)
		// Every finger is handled independently. Two fingers beginning in the same frame can each
		// trigger a branch.
		for(int i = 0 ; i < Input.touchCount ; i++ ) { //kollar alla eventuella fingrar (oftast 1)
		Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);   //gör en ray som visar hit
		// Only the first frame of a touch counts, so holding a finger down does not repeat the
		// action.
		if(Input.GetTouch(i).phase == TouchPhase.Began)  {
			// The ray reaches at most 20 world units. Objects farther away cannot be tapped.
			if(Physics.Raycast(ray, out hit, 20)) {           //om den träffar nåt gå in (start 20f)
				//kartong 
				if
				((hit.collider.gameObject.tag=="kartong"))
				{
					(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).catAngry();
					// The hit object must have a legacy Animation component with this clip.
					hit.collider.gameObject.animation.Play("KartongRamlar");
					// Retagging to the string "null" means no branch matches this object again.
					// The same check also stops later branches in this pass from seeing the old
					// tag.
					hit.collider.gameObject.tag="null";
					// keyKartong reveals the cat and then the key after short delays.
					StartCoroutine(keyKartong());

				
			}
				if
			((hit.collider.gameObject.tag=="slendrinatavla"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).touchSlendrinaTavla();
				hit.collider.gameObject.animation.Play("SlendrinaTavla");
				hit.collider.gameObject.tag="null";
			}
			//klocka
			if
			((hit.collider.gameObject.tag=="klocka"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).moveClock();
				hit.collider.gameObject.animation.Play("KlockaAnim");
				// The code hidden behind the clock only appears once the clock has been moved.
				codeBehindClock.SetActive(true);
				hit.collider.gameObject.tag="null";
			}
			if
			((hit.collider.gameObject.tag=="Key"))
			{
				(scriptHolderKey.GetComponent("keyCounter") as keyCounter).countUpKey();
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpKey();
				// Destroy is deferred to the end of the frame, so the tag checks below still read
				// this object safely.
				Destroy(hit.collider.gameObject);
			}
			
			//vas
			if
			((hit.collider.gameObject.tag=="vas"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).flyttaVas();
				hit.collider.gameObject.animation.Play("VasAnim");
				hit.collider.gameObject.tag="null";
			}
			
			//LuckorL och R som öppnas
			if
			((hit.collider.gameObject.tag=="luckaL"))
			{
				
				// Each cabinet door swaps itself for its open model by enabling the open object
				// and hiding the tapped one.
				LuckaLOpen.SetActive(true);
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).cabinetOpen();
				hit.collider.gameObject.SetActive(false);
				
			}
			
				if
			((hit.collider.gameObject.tag=="luckaR"))
			{
				LuckaROpen.SetActive(true);
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).cabinetOpen();
				
					hit.collider.gameObject.SetActive(false);
			}
			//Luckorna i andra rummet
				if
				((hit.collider.gameObject.tag=="LuckaL2"))
				{
				
				LuckaL2Open.SetActive(true);
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).cabinetOpen();
				hit.collider.gameObject.SetActive(false);
				
			}
			
				if
				((hit.collider.gameObject.tag=="LuckaR2"))
				{
				LuckaR2Open.SetActive(true);
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).cabinetOpen();
			
					hit.collider.gameObject.SetActive(false);
			}
			
			
			
			
			//momTavla
			if
			((hit.collider.gameObject.tag=="momTavla"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).momTavla();
				hit.collider.gameObject.animation.Play("SlendrinaMomTavla");
				hit.collider.gameObject.tag="null";
				// The scream sound follows the painting sound by 1.2 s.
				StartCoroutine(screaming());
				
			}
			
			//spak
			if
			((hit.collider.gameObject.tag=="spak"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).moveBookShelf();
				hit.collider.gameObject.animation.Play("SpakAnim");
				hit.collider.gameObject.tag="null";
				// bokHylla moves the bookshelf after 1 s and enables the staircase trigger 0.5 s
				// later.
				StartCoroutine(bokHylla());
			}
			
			
			//spak2
			if
			((hit.collider.gameObject.tag=="spak2"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).slendrinaFly();
				hit.collider.gameObject.animation.Play("SpakAnim");
				// The fly sequence object is enabled 0.5 s after this tap.
				StartCoroutine(slendrinaFly());
				hit.collider.gameObject.tag="null";
			}
			
			
			
			
			
			//skelett
			if
			((hit.collider.gameObject.tag=="skelett"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).skelettTouch();
				hit.collider.gameObject.animation.Play("SkelettAnim");
				hit.collider.gameObject.tag="null";
			}
			
			
			//sledgehammer
			if
			((hit.collider.gameObject.tag=="sledgehammer"))
			{
				
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).sledgeHammer();
				// Pickup pattern: show the caption and start its timer, show the inventory
				// texture, enable whatever the item unlocks, then remove the world object.
				SledgeHammerObjectText.SetActive(true);
				(SledgeHammerObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				sledgeHammerTexture.SetActive(true);
				// The wall can only be smashed after the hammer is picked up.
				smashWallTrigger.SetActive(true);
				Destroy(hit.collider.gameObject);
				// This retag still takes effect because the destroy above only happens at frame
				// end.
				hit.collider.gameObject.tag="null";
				
			}
				
				
					//doll i säng
			if
			((hit.collider.gameObject.tag=="doll"))
			{
				hit.collider.gameObject.animation.Play("DollAnim");
				
				hit.collider.gameObject.tag="null";
			}
			
			
			//ElectricLucka
			if
			((hit.collider.gameObject.tag=="electricLucka"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).cabinetOpen();
				// The locker opens whether or not the fuse is held. openElectricLocker shows the
				// "need fuse" text only when it is not.
				openElectricLocker();
				hit.collider.gameObject.tag="null";
			}
			
			//fuse
			if
			((hit.collider.gameObject.tag=="fuse"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpObject1();
				ElectricalFuseObjectText.SetActive(true);
				(ElectricalFuseObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				fuseTexture.SetActive(true);
				(fuseTrigger.GetComponent("electricLocker") as electricLocker).haveFuse = true;
				Destroy(hit.collider.gameObject);
			}
			
			//pappkartong
			if
			((hit.collider.gameObject.tag=="box1"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).woodBox();
				hit.collider.gameObject.animation.Play("Box1Anim");
				// Both boxes must be moved, in either order, before the crawl hole is enabled
				// after this loop.
				box1Gone = true;
				hit.collider.gameObject.tag="null";
			}
			if
			((hit.collider.gameObject.tag=="box2"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).woodBox();
				hit.collider.gameObject.animation.Play("box2Anim");
				box2Gone = true;
				hit.collider.gameObject.tag="null";
			}
			
			//tunna
			if
			((hit.collider.gameObject.tag=="Tunna"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).flyttaTunna();
				hit.collider.gameObject.animation.Play("TunnaAnim");
				hit.collider.gameObject.tag="null";
			}
			
			//kruka
			if
			((hit.collider.gameObject.tag=="kruka"))
			{
				hit.collider.gameObject.animation.Play("KrukaAnim");
				hit.collider.gameObject.tag="null";
				// The code paper appears 0.4 s after the pot animation starts.
				StartCoroutine(codeKruka());
			}
			
			//code
			if
			((hit.collider.gameObject.tag=="code2"))
			{
				PieceOfPaperObjectText.SetActive(true);
				(PieceOfPaperObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				// Each of the four code tags is on its own object, which is destroyed here, so
				// each tag counts once. For example, collecting code3, code1, code4 and code2
				// takes the counter from 0 to 4.
				codeCounter++;
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpPaper();
				Destroy(hit.collider.gameObject);
				code2Texture.SetActive(true);
			}
			
			if
			((hit.collider.gameObject.tag=="code1"))
			{
				PieceOfPaperObjectText.SetActive(true);
				(PieceOfPaperObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				codeCounter++;
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpPaper();
				Destroy(hit.collider.gameObject);
				code1Texture.SetActive(true);
			}
			
			if
			((hit.collider.gameObject.tag=="code3"))
			{
				PieceOfPaperObjectText.SetActive(true);
				(PieceOfPaperObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				codeCounter++;
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpPaper();
				Destroy(hit.collider.gameObject);
				code3Texture.SetActive(true);
			}
			
			if
			((hit.collider.gameObject.tag=="code4"))
			{
				PieceOfPaperObjectText.SetActive(true);
				(PieceOfPaperObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				codeCounter++;
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpPaper();
				Destroy(hit.collider.gameObject);
				code4Texture.SetActive(true);
			}
			
			//spett som fastnar
			if
			((hit.collider.gameObject.tag=="spett"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pipeRemove();
				// Besides freeing the door, this reuses the bookshelf sequence, which also retags
				// the "spak" lever so it can no longer be used.
				doorNotJamed=true;
				hit.collider.gameObject.animation.Play("Spett");
				hit.collider.gameObject.tag="null";
				StartCoroutine(bokHylla());
				fallStop.SetActive(true);
				doorTrigger.SetActive(true);
			}
			
			//hanger
			if
			((hit.collider.gameObject.tag=="hanger"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).dragHanger();
				hit.collider.gameObject.animation.Play("HangerAnim");
				hit.collider.gameObject.tag="null";
			}
			
			//birdsNest
			if
			((hit.collider.gameObject.tag=="birdsNest"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).birdsNest();
				hit.collider.gameObject.animation.Play("BirdsNestAnim");
				hit.collider.gameObject.tag="null";
			}
			
			//vajjer
			if
			((hit.collider.gameObject.tag=="vajjer"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpRope();
				RopeObjectText.SetActive(true);
				(RopeObjectText.GetComponent("TextDisapear") as TextDisapear).timer();

				vajjerTexture.SetActive(true);
				// The motor trigger only becomes active once the rope is held.
				motorTrigger.SetActive(true);
				Destroy(hit.collider.gameObject);
			}
			
			// After a run with the wire in place sets gallerBorta, this branch never matches
			// again.
			if
			((hit.collider.gameObject.tag=="motorknapp")&&(gallerBorta==false))
			{
				
				
				// motorRun restores the button's tag after 3 s, so the button is locked out
				// meanwhile because of the retag below.
				StartCoroutine(motorRun());
				
				hit.collider.gameObject.tag="null";
			
			}
			
			
			
			
				//Skelett
			  if( hit.collider.gameObject.tag=="Skelett"){
					Debug.Log("Hit Skelett");
					(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).skelettRasarIhop();
					// skelettRasar is an IEnumerator from SoundEffectsScript, but it runs as a
					// coroutine owned by this component.
					StartCoroutine((soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).skelettRasar());
			
					(skelettKiller.GetComponent("skelettRasarIhop") as skelettRasarIhop).skelettwalks();
					hit.collider.gameObject.tag="null";
					
					
				}
			
			
			
			
			
			
			
			
			
			////pyssel
			
			//knapp1
			if
			((hit.collider.gameObject.tag=="knapp1"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).tryckPrick();
				// Each puzzle button flips its own flag on pusselDoorScript: false becomes true
				// and true becomes false. The sound plays on every press.
				if((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp1OK==false)
				{
				(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp1OK = true; 
				}
				else if ((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp1OK)
				{
					(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp1OK = false;
				}
				
			}
			if
			((hit.collider.gameObject.tag=="knapp2"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).tryckPrick();
				if((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp2OK==false)
				{
				(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp2OK = true; 
				}
				else if ((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp2OK)
				{
					(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp2OK = false;
				}
			}
			if
			((hit.collider.gameObject.tag=="knapp3"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).tryckPrick();
				if((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp3OK==false)
				{
				(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp3OK = true; 
				}
				else if ((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp3OK)
				{
					(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp3OK = false;
				}
			}
			if
			((hit.collider.gameObject.tag=="knapp4"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).tryckPrick();
				if((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp4OK==false)
				{
				(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp4OK = true; 
				}
				else if ((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp4OK)
				{
					(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp4OK = false;
				}
			}
			if
			((hit.collider.gameObject.tag=="knapp5"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).tryckPrick();
				if((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp5OK==false)
				{
				(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp5OK = true; 
				}
				else if ((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp5OK)
				{
					(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp5OK = false;
				}
			}
			if
			((hit.collider.gameObject.tag=="knapp6"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).tryckPrick();
				if((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp6OK==false)
				{
				(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp6OK = true; 
				}
				else if ((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp6OK)
				{
					(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp6OK = false;
				}
			}
			if
			((hit.collider.gameObject.tag=="knapp7"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).tryckPrick();
				if((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp7OK==false)
				{
				(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp7OK = true; 
				}
				else if ((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp7OK)
				{
					(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp7OK = false;
				}
			}
			if
			((hit.collider.gameObject.tag=="knapp8"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).tryckPrick();
				if((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp8OK==false)
				{
				(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp8OK = true; 
				}
				else if ((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp8OK)
				{
					(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp8OK = false;
				}
			}
			if
			((hit.collider.gameObject.tag=="knapp9"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).tryckPrick();
				if((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp9OK==false)
				{
				(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp9OK = true; 
				}
				else if ((pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp9OK)
				{
					(pusselDoorHolder.GetComponent("pusselDoorScript") as pusselDoorScript).knapp9OK = false;
				}
			}
			
			//padlockKey
			if
			((hit.collider.gameObject.tag=="padlockKey"))
			{
				// Unlike the other key pickups, this one sets no flag on another script. It only
				// shows the texture and caption.
				PadlockKeyObjectText.SetActive(true);
				(PadlockKeyObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpKey();
				padLockKeyTexture.SetActive(true);
				Destroy(hit.collider.gameObject);
			}
			
			
			if
			((hit.collider.gameObject.tag=="tipstavla"))
			{
				hit.collider.gameObject.animation.Play("TipsTavlaAnim");
				hit.collider.gameObject.tag="null";
			}
			
			//lykta
			if
			((hit.collider.gameObject.tag=="lykta"))
			{
				hit.collider.gameObject.animation.Play("LyktaAnim");
				// vridLykta reveals key2 0.5 s later, then plays the wet-key sound 0.2 s after
				// that.
				StartCoroutine(vridLykta());
				hit.collider.gameObject.tag="null";
			}
			
			
			//pipe
			if
			((hit.collider.gameObject.tag=="pipe"))
			{
				RustyPipeObjectText.SetActive(true);
				(RustyPipeObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpPipe(); 
				(pipeTrigger.GetComponent("SetGasPipeTriggerScript") as SetGasPipeTriggerScript).haveGasPipe = true;
				pipeTexture.SetActive(true);
				Destroy(hit.collider.gameObject);
			}
			
			
			//pipe2
			if
			((hit.collider.gameObject.tag=="pipe2")&&standInPosGas2)
			{
				gasStopWall.SetActive(true);
				// These remove the referenced objects themselves, not components. The fields then
				// read as destroyed objects.
				Destroy(gasTrigger2);
				Destroy(gasWall);
				// Turns the gas off by swapping gas2 for gas1, behind the stop wall enabled above.
				gas1.SetActive(true);
				gas2.SetActive(false);
				hit.collider.gameObject.animation.Play("PipeAnim");
				hit.collider.gameObject.tag="null";
			}
			
			
			
			//vapen
			if
			((hit.collider.gameObject.tag=="vapen"))
			{
				MetalRodObjectText.SetActive(true);
				(MetalRodObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpVapen();
				(vapenHolder.GetComponent("PlayerHealthOwn") as PlayerHealthOwn).carryingVapen = true;
				vapenOnPlayer.SetActive(true);
				vapenKnapp.SetActive(true);
				Destroy(hit.collider.gameObject);
			}
			
			
			
			//jailKey
			if
			((hit.collider.gameObject.tag=="jailKey"))
			{
				JailKeyObjectText.SetActive(true);
				(JailKeyObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpKey();
				(haveJailKeyHolder.GetComponent("OpenJailDoorTrigger") as OpenJailDoorTrigger).haveJailKey = true;
				jailKeyTexture.SetActive(true);
				Destroy(hit.collider.gameObject);
			}
			
			//barrels
			if
			((hit.collider.gameObject.tag=="barrels"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).moveBarrels();
				// The animation plays on barrelsAnim, not on the tapped object, and barrelFalls
				// then turns off the barrel's box colliders.
				barrelsAnim.animation.Play("SmallBarrelsMove5");
				barrelFalls();
				hit.collider.gameObject.tag="null";
			}
			
			
			//gunpowder
			if
			((hit.collider.gameObject.tag=="gunpowder"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpBarrel();
				GunpowderObjectText.SetActive(true);
				(GunpowderObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				(havegunPowderHolder.GetComponent("PlaceGunPowder") as PlaceGunPowder).havegunPowder = true;
				gunPowder.SetActive(true);
				Destroy(hit.collider.gameObject);
				
			}
			
			//lighter
			if
			((hit.collider.gameObject.tag=="lighter"))
			{
				LighterObjectText.SetActive(true);
				(LighterObjectText.GetComponent("TextDisapear") as TextDisapear).timer();
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).pickUpObject1();
				(haveLighterHolder.GetComponent("IsLighterReady") as IsLighterReady).haveLighter = true;
				lighter.SetActive(true);
				Destroy(hit.collider.gameObject);
				
			}
			
			
			if
			((hit.collider.gameObject.tag=="hylla"))
			{
				(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).hyllaRasar();
				// Shows the collapsed shelf and starts both falling-item animations. colliderSpett
				// later makes the rod tappable and briefly shows the spider.
				hyllaRasad.SetActive(true);
				rustyCan.animation.Play("RustyCanAnim");
				ironSpett.animation.Play("IronSpettAnim");
				StartCoroutine(colliderSpett());	
				hit.collider.gameObject.SetActive(false);
			}
		
		
		
			}
		}
	}
	
	// Runs every frame once both boxes are gone. Calling SetActive(true) again has no further
	// effect.
	if(box1Gone && box2Gone)
	{
	
	krypHoleTrigger.SetActive(true);
	
	}
	
	// Checks for exactly 4, so foundCode is set only when all four papers are collected.
	if(codeCounter==4)
	{
		
		(safeDoorHolder.GetComponent("touchSafeDoor") as touchSafeDoor).foundCode=true;
	}
	
	
	
	
	}
	
	/// <summary>
	/// Delays total 0.7 s: the cat appears at 0.45 s and the key 0.25 s after that.
	/// </summary>
	public virtual IEnumerator  keyKartong() {
		yield return new WaitForSeconds (0.45f);
		cat.SetActive(true);
		yield return new WaitForSeconds(0.25f);
				key.SetActive(true);
	}
	
	/// <summary>
	/// Started by both "spak" and "spett". It retags the spak object so that lever cannot start it
	/// again, and enables the staircase trigger 1.5 s after the call.
	/// </summary>
	public virtual IEnumerator  bokHylla() {
		yield return new WaitForSeconds(1.0f);
		bokHyllaAnim.animation.Play("BokhyllaAnim");
				spak.tag="null";
		
		yield return new WaitForSeconds(0.5f);
		room6TrappaTrigger.SetActive(true);
	}
	
	public virtual IEnumerator  screaming() {
		yield return new WaitForSeconds(1.2f);
		(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).slendrinaScream();
	}
	
	/// <summary>
	/// Marks the locker open, warns when no fuse is held, then enables the locker trigger and swaps
	/// the closed model for the open one. The trigger and model swap happen in both cases.
	/// </summary>
	public virtual void  openElectricLocker() {
		(fuseTrigger.GetComponent("electricLocker") as electricLocker).luckaOpen = true;
		
		
		if((fuseTrigger.GetComponent("electricLocker") as electricLocker).haveFuse==false)
		{
			textHolderNeedFuse.SetActive(true);
			(textHolderNeedFuse.GetComponent("TextDisapear") as TextDisapear).timer();
		}
		electricLuckaTrigger.SetActive(true);
		electricLuckaOpen.SetActive(true);
		electricLuckaClosed.SetActive(false);
	}
	
	public virtual IEnumerator  codeKruka() {
		yield return new WaitForSeconds(0.4f);
		codePaper2.SetActive(true);
	}
	
	/// <summary>
	/// With vajjerOK set, the motor pulls the wire, opens the grille, enables gallerTrigger and
	/// sets gallerBorta to end further presses. Without it, only the hint text is shown. In both
	/// cases the motor spins for 3 s, then the sound flag is cleared and the button tag is
	/// restored.
	/// </summary>
	public virtual IEnumerator  motorRun() {
		if(vajjerOK)
		{
			if(motorLjudSpelas==false)
			{
			(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).electricMotorMetal();
			motorLjudSpelas = true;
			// gallerBorta is set only when no motor sound is flagged. Because the button stays
			// untagged for the whole 3 s run, the flag is normally clear here.
			gallerBorta = true;
			}
			vajjeranimation.animation.Play("MotorVajjerAnim");
			galleranimation.animation.Play("GallerAnim");
			vajjerOK = false;
			gallerTrigger.SetActive(true);
		}
		else
		{
			if(motorLjudSpelas==false)
			{
			(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).electricMotor();
			motorLjudSpelas = true;
			}
			
			textHolderUseMotor.SetActive(true);
			(textHolderUseMotor.GetComponent("TextDisapear") as TextDisapear).timer();
		}
		
		
			motor.animation.Play("MotorAnim");
			
			
			yield return new WaitForSeconds(3f);
			motorLjudSpelas = false;
			motor.animation.Stop("MotorAnim");
			// Restoring the tag re-arms the "motorknapp" branch in Update.
			motorKnappen.gameObject.tag="motorknapp";
			
			
			
	}
	
	//vrid lykta
	public virtual IEnumerator  vridLykta() {
		yield return new WaitForSeconds(0.5f);
		key2.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		(soundEffectsHolder.GetComponent("SoundEffectsScript") as SoundEffectsScript).keyOnWet();
	}
	
	/// <summary>
	/// GetComponents returns an empty array when there are none, so the loop then does nothing.
	/// </summary>
	public virtual void  barrelFalls() {
		BoxCollider[] myColliders = barrel.GetComponents<BoxCollider>();
        foreach (BoxCollider collider in myColliders)
		{
			collider.enabled=false;
		}
		
	}	
	
	
	//colliderSpett
	 public virtual IEnumerator  colliderSpett() {
		yield return new WaitForSeconds(0.5f);
		spider.SetActive(true);
		BoxCollider[] myColliders = ironSpett.GetComponents<BoxCollider>();
        foreach (BoxCollider collider in myColliders)
		{
			collider.enabled=true;
		}
		yield return new WaitForSeconds(3f);
		Destroy(spider);
	}
	
	
	
	/// <summary>
	/// Enables slendrinaFlying 0.5 s after the second lever is pulled.
	/// </summary>
	public virtual IEnumerator  slendrinaFly() {
		yield return new WaitForSeconds (0.5f);
		slendrinaFlying.SetActive(true);
		
	}
}
