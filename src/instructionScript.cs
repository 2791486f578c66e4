/*
 * Drives the on-screen tutorial and story text for each level. Every frame, Update checks which
 * GLvars level flag is set and writes that level's gold target into GLvars.totalGold. It then
 * rewrites the ins text from the keys pressed and from flags that other scripts set in GLvars and
 * in static fields of other classes. Within a level the checks run top to bottom and each match
 * overwrites ins.text, so the last matching condition decides what the frame shows. The static
 * closed flag, cleared in Start, marks that the player dismissed a level's prompts with 'x'; while
 * it is set, most prompts in levels 2 to 8 are skipped. In the last level the script also pauses
 * monsters, holds the player's weapon and loads scenes for the captain's offer.
 */
using UnityEngine;

[System.Serializable]
public class instructionScript : MonoBehaviour
{
    /// <summary>
    /// Text element that every prompt writes into; setting it to an empty string on 'x' hides the
    /// prompt.
    /// </summary>
    public GUIText ins;
    /// <summary>
    /// Level 1 progress latches, set by key presses and kept until resetIns clears them; the later
    /// ones take priority over the earlier ones in the text chain.
    /// </summary>
    public bool moved;
    public bool jumped;
    public bool swordSelect;
    public bool charProg;
    /// <summary>
    /// Set by the first Space press in level 2 while prompts are open; it keeps the equip-gun
    /// prompts from returning, and the bested branch clears it.
    /// </summary>
    public bool shot;
    /// <summary>
    /// Static, so one value is shared by every instance; Start sets it false again when this
    /// component starts.
    /// </summary>
    [System.NonSerialized]
    public static bool closed;
    /// <summary>
    /// The lancaster, davey, back and monster objects only have renderer.enabled changed here, to
    /// show or hide a speaker and backdrop along with the text.
    /// </summary>
    public GameObject lancaster;
    public GameObject davey;
    public GameObject back;
    /// <summary>
    /// Holds the weapon taken away while the level 8 offer is shown, so that 'x' can give it back.
    /// </summary>
    public string weapon;
    /// <summary>
    /// Set once the level 8 offer is answered with 'y' or 'n'; it keeps the offer text from showing
    /// again until 'm' clears it.
    /// </summary>
    public bool answered;
    [System.NonSerialized]
    public static bool won;
    /// <summary>
    /// Latched in level 4 the first time GLvars.hookLanded is seen, so the hook prompts stop and
    /// the success text stays.
    /// </summary>
    public bool landed;
    /// <summary>
    /// Level 8 reads a monsterReal2 component from this object and sets its health when the offer
    /// is refused.
    /// </summary>
    public GameObject cap;
    public GameObject monster;
    
    /// <summary>
    /// Resets all tutorial latches and the shared closed and won flags, and shows the first level 1
    /// prompt; totalGold starts at 20, the same level 1 target that Update writes.
    /// </summary>
    public virtual void Start()
    {
        this.landed = false;
        instructionScript.won = false;
        this.answered = false;
        this.swordSelect = false;
        this.moved = false;
        this.jumped = false;
        this.charProg = false;
        this.ins.text = "Press the right and left \n arrow keys to move";
        GLvars.totalGold = 20;
        this.shot = false;
        instructionScript.closed = false;
    }
    
    /// <summary>
    /// Each level block below is an independent if, and the order of checks inside a block is the
    /// priority order of its prompts.
    /// </summary>
    public virtual void Update()
    {
        if (GLvars.level1)
        {
            // The gold target is written again every frame while the level flag holds, so a value
            // set elsewhere is replaced within one frame.
            GLvars.totalGold = 20;
            // A reset request restarts the tutorial from the move prompt; clearing resetIns here
            // makes the reset act only once.
            if (GLvars.resetIns)
            {
                this.moved = false;
                this.jumped = false;
                this.charProg = false;
                GLvars.jumpOnBox = false;
                GLvars.resetIns = false;
            }
            // The key latches are set before the text checks, so the key pressed in this frame
            // already shows its next prompt in the same frame.
            if (Input.GetKeyDown("right") || Input.GetKeyDown("left"))
                this.moved = true;
            if (Input.GetKeyDown("up"))
                this.jumped = true;
            if (Input.GetKeyDown("c"))
                this.charProg = true;
            if (this.moved)
                this.ins.text = "Good job! Now press the \n up key to jump";
            if (this.jumped)
                this.ins.text = "Great! Now walk over \n those coins on the \n ground. The Captain \n expects you to collect \n a certain amount of \n gold on each island, \n shown on the top right.";
            // Exact match, so the upgrade hint shows only while gold is exactly 10; at 11 gold
            // with jumped set, the jump text shows again unless a later check matches.
            if (GLvars.gold == 10)
                this.ins.text = "Good job! If you collect more \n gold than the Captain wants, \n you can use it to train.\n Press 'c' to see the \n upgrade menu.\n";
            if (this.charProg)
                this.ins.text = "When you have extra gold, \n you can spend it here to gain \n more health or to move faster. \n Press 'c' again or the 'x' at \n the top right to close the menu.\n";
            // charProg stays true, so this text replaces the menu text as soon as
            // charProgression.showBox reads false.
            if (this.charProg && !charProgression.showBox)
                this.ins.text = "Now let's jump \n onto the box to your \n right. Walk up to the box \n and press the up key.";
            if (GLvars.jumpOnBox)
                this.ins.text = "Now keep climbing up \n these boxes until you \n get to the other side \n of the pile.";
            // When GLvars.seen is set, the lancaster renderer is hidden and davey is shown; they
            // stay that way until the broken-box-and-unequipped case swaps them back.
            if (GLvars.seen)
            {
                this.lancaster.renderer.enabled = false;
                this.davey.renderer.enabled = true;
                this.ins.text = "There\'s a suspicious \n looking box to your right. \n Press \'s\' to select \n your sword.";
            }
            if (GLvars.currWeapon == "sword")
                this.ins.text = "Now press the space bar \n to attack. Hit the box \n until it disappears.";
            // Compared with == 0, so this text shows while the box health is exactly 0.
            if (testMonsterScript.health == 0)
                this.ins.text = "You broke the box! Press \n \'s\' again to put away \n your sword.";
            // Both conditions must hold; once the sword is put away, this message wins over the
            // two before it.
            if (testMonsterScript.health == 0 && GLvars.currWeapon == "unequipped")
            {
                this.davey.renderer.enabled = false;
                this.lancaster.renderer.enabled = true;
                this.ins.text = "Now collect your treasure! \n In order to leave any island,\n you walk to the  right\n until you return to the map.";
            }
        }
        if (GLvars.level2)
        {
            GLvars.totalGold = 60;
            // Both prompts wait for the first shot; once shot is true, the text set on the Space
            // press stays until a later check writes over it.
            if (!instructionScript.closed && !this.shot)
                this.ins.text = "Hey, looks like you\'ve \n got a new weapon! Press \n \'g\' equip your gun.";
            if (GLvars.currWeapon == "gun" && !this.shot && !instructionScript.closed)
                this.ins.text = "Press the space bar to \n shoot. You\'ll need to \n defend yourself against \n the sheep and Cyclops.";
            // Any Space press while prompts are open counts as the shot, whether or not the gun is
            // equipped.
            if (Input.GetKeyDown(KeyCode.Space) && !instructionScript.closed)
            {
                this.shot = true;
                this.ins.text = "Great! Now save those \n bullets...you don\'t have \n many left. Remember that \n you can also use your \n sword by pressing \'s\'! Press \'x\' \n to play level.";
            }
            // wonLevel keeps the bested message from showing after a win; resetIns is cleared only
            // by the 'x' branch below, so this text is rewritten every frame until 'x' is pressed.
            if (GLvars.resetIns && !instructionScript.closed && !GLvars.wonLevel)
            {
                GLvars.monsterDead = false;
                instructionScript.closed = false;
                this.shot = false;
                this.back.renderer.enabled = true;
                this.davey.renderer.enabled = true;
                this.ins.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
            }
            // object.Equals is used because GLvars.monsterDead is an object holding a boxed bool; a
            // plain bool check here would not compile.
            if (object.Equals(GLvars.monsterDead, true))
            {
                this.davey.renderer.enabled = false;
                this.monster.renderer.enabled = true;
                this.back.renderer.enabled = true;
                this.ins.text = "Arrrgh! My good eye! \nNot again… \n(Press \'x\' to continue)";
            }
            // Checked last, so an 'x' press wins over every message above in the same frame;
            // setting closed stops this level's open-prompt checks.
            if (Input.GetKeyDown("x"))
            {
                GLvars.monsterDead = false;
                this.monster.renderer.enabled = false;
                this.back.renderer.enabled = false;
                this.davey.renderer.enabled = false;
                instructionScript.closed = true;
                this.ins.text = string.Empty;
                GLvars.resetIns = false;
            }
        }
        if (GLvars.level3)
        {
            GLvars.totalGold = 50;
            // Written every frame while prompts are open and then overwritten by the sword text
            // once swordSelect is set; swordSelect is cleared only in Start, so the sword text
            // sticks after the first 's'.
            if (!instructionScript.closed)
                this.ins.text = "It looks like you have a \n new sword. Press \'s\' to \n select the metal sword.\n You\'ll need \n to defend yourself against \n the flowers and Lotus Eaters.";
            // swordSelect is set by 's', the key the prompt names.
            if (Input.GetKeyDown("s"))
                this.swordSelect = true;
            if (this.swordSelect && !instructionScript.closed)
                this.ins.text = "This sword works just \n like your wooden sword \n did. Press the space bar \n to stab. \n Press \'x\' to continue.";
            // As in level 2, the monsterDead check that follows takes priority over this text in
            // the same frame.
            if (GLvars.resetIns && !instructionScript.closed && !GLvars.wonLevel)
            {
                GLvars.monsterDead = false;
                instructionScript.closed = false;
                this.shot = false;
                this.back.renderer.enabled = true;
                this.davey.renderer.enabled = true;
                this.ins.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! \n Press \'x\' to continue.";
            }
            if (object.Equals(GLvars.monsterDead, true))
            {
                this.davey.renderer.enabled = false;
                this.monster.renderer.enabled = true;
                this.back.renderer.enabled = true;
                this.ins.text = "Nooooo! I’m wilting! \nI’m wilting! I’m-…..!\n(Press \'x\' to continue)";
            }
            if (Input.GetKeyDown("x"))
            {
                GLvars.monsterDead = false;
                this.monster.renderer.enabled = false;
                instructionScript.closed = true;
                this.back.renderer.enabled = false;
                this.davey.renderer.enabled = false;
                instructionScript.closed = true;
                this.ins.text = string.Empty;
            }
        }
        if (GLvars.level4)
        {
            GLvars.totalGold = 50;
            // landed is tested in each hook prompt, so after the hook first lands none of them
            // replaces the success text.
            if (!instructionScript.closed && !this.landed)
                this.ins.text = "You now have a grappling \n hook. Walk to the \n branch of the tree on \n your right to test it out.";
            // Like level 1, this hint needs gold to be exactly 10.
            if (GLvars.gold == 10 && !instructionScript.closed && !this.landed)
                this.ins.text = "Press \'h\' to select the \n grappling hook.";
            // The fire prompt shows while the hook is equipped and GLvars.hookLanded is not yet
            // set.
            if (GLvars.currWeapon == "hook" && !instructionScript.closed && !GLvars.hookLanded && !this.landed)
                this.ins.text = "Stand below the branch and \n press the space bar to fire \n the grappling hook.";
            // Runs only on the first frame hookLanded is seen, because it sets landed, which its
            // own condition excludes.
            if (GLvars.hookLanded && !instructionScript.closed && !this.landed)
            {
                this.landed = true;
                this.ins.text = "Great job! Keep exploring \n the island and defend \n yourself from Circe and \n her pigs. \n Press \'x\' to continue.";
            }
            if (GLvars.resetIns && !instructionScript.closed && !GLvars.wonLevel)
            {
                GLvars.monsterDead = false;
                instructionScript.closed = false;
                this.back.renderer.enabled = true;
                this.davey.renderer.enabled = true;
                this.ins.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
            }
            if (object.Equals(GLvars.monsterDead, true))
            {
                this.davey.renderer.enabled = false;
                this.monster.renderer.enabled = true;
                this.back.renderer.enabled = true;
                this.ins.text = "Well, if I knew you \n minded that much, I \nwould’ve suggested a \n monkey or a llama\n(Press \'x\' to continue)";
            }
            if (Input.GetKeyDown("x"))
            {
                GLvars.monsterDead = false;
                this.monster.renderer.enabled = false;
                this.back.renderer.enabled = false;
                this.davey.renderer.enabled = false;
                instructionScript.closed = true;
                this.ins.text = string.Empty;
            }
        }
        // Levels 5, 6 and 7 follow one pattern: an intro text written every frame until 'x', then
        // the shared bested and defeat handling, each level with its own lines.
        if (GLvars.level5)
        {
            GLvars.totalGold = 70;
            if (!instructionScript.closed)
                this.ins.text = "You now have a new gun \n that can do more damage. \n Be careful...if Calypso \n hits you with her magic,\n you may get confused \n about what is left and \n what is right. \n Press \'x\' to continue.";
            if (GLvars.resetIns && !instructionScript.closed && !GLvars.wonLevel)
            {
                GLvars.monsterDead = false;
                instructionScript.closed = false;
                this.shot = false;
                this.back.renderer.enabled = true;
                this.davey.renderer.enabled = true;
                this.ins.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
            }
            if (object.Equals(GLvars.monsterDead, true))
            {
                this.davey.renderer.enabled = false;
                this.monster.renderer.enabled = true;
                this.back.renderer.enabled = true;
                this.ins.text = "You’re always welcome \nto stay. But, if you must \ngo, then go in peace young \nhero! Oh, and tell \nLancaster hello for me \nwould you? I must say \nI miss him terribly.\n(Press \'x\' to continue)";
            }
            if (Input.GetKeyDown("x"))
            {
                GLvars.monsterDead = false;
                this.monster.renderer.enabled = false;
                this.back.renderer.enabled = false;
                this.davey.renderer.enabled = false;
                instructionScript.closed = true;
                this.ins.text = string.Empty;
            }
        }
        if (GLvars.level6)
        {
            GLvars.totalGold = 60;
            if (!instructionScript.closed)
                this.ins.text = "You now have a new sword \n that can do more damage. \n Try not to fall in the water.\n Be careful, if a Siren \n hits you with her magic, \n you may be slowed down. \n Press \'x\' to continue.";
            if (GLvars.resetIns && !instructionScript.closed && !GLvars.wonLevel)
            {
                GLvars.monsterDead = false;
                instructionScript.closed = false;
                this.shot = false;
                this.back.renderer.enabled = true;
                this.davey.renderer.enabled = true;
                this.ins.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
            }
            if (object.Equals(GLvars.monsterDead, true))
            {
                this.davey.renderer.enabled = false;
                this.monster.renderer.enabled = true;
                this.back.renderer.enabled = true;
                this.ins.text = "Ah! ….Suddenly, we’re… \nfeeling… so… very… \nsleepy….\n(Press \'x\' to continue)";
            }
            if (Input.GetKeyDown("x"))
            {
                GLvars.monsterDead = false;
                this.monster.renderer.enabled = false;
                this.back.renderer.enabled = false;
                this.davey.renderer.enabled = false;
                instructionScript.closed = true;
                this.ins.text = string.Empty;
            }
        }
        if (GLvars.level7)
        {
            GLvars.totalGold = 90;
            if (!instructionScript.closed)
                this.ins.text = "You now have a new \n grappling hook that can \n reach greater heights. \n Be careful, if Apollo\'s arrows \n hit you, you may be blinded. \n Press \'x\' to continue.";
            if (GLvars.resetIns && !instructionScript.closed && !GLvars.wonLevel)
            {
                GLvars.monsterDead = false;
                instructionScript.closed = false;
                this.shot = false;
                this.back.renderer.enabled = true;
                this.davey.renderer.enabled = true;
                this.ins.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
            }
            if (object.Equals(GLvars.monsterDead, true))
            {
                this.davey.renderer.enabled = false;
                this.monster.renderer.enabled = true;
                this.back.renderer.enabled = true;
                this.ins.text = "Bested by a mere human! \nFather shan’t let me hear \nthe end of this for \na millennia….\n(Press \'x\' to continue)";
            }
            if (Input.GetKeyDown("x"))
            {
                GLvars.monsterDead = false;
                this.monster.renderer.enabled = false;
                this.back.renderer.enabled = false;
                this.davey.renderer.enabled = false;
                instructionScript.closed = true;
                this.ins.text = string.Empty;
            }
        }
        if (GLvars.level8)
        {
            // The target is 0 here, so no gold is required on this island.
            GLvars.totalGold = 0;
            // answered keeps the opening line and the offer from replacing the reply shown after
            // 'y' or 'n'.
            if (!instructionScript.closed && !this.answered)
                this.ins.text = "Fighting the Captain? \n That\'s a gutsy move.";
            // While GLvars.ask holds and no answer has been given, the speaker and backdrop are
            // shown and the offer text is written every frame.
            if (GLvars.ask && !instructionScript.closed && !this.answered)
            {
                this.back.renderer.enabled = true;
                this.davey.renderer.enabled = true;
                // The current weapon is stored in weapon when the offer first shows, and the player
                // is disarmed while it is shown; monsters are paused through pauseMon.
                if (!GLvars.pauseMon)
                    this.weapon = GLvars.currWeapon;
                GLvars.pauseMon = true;
                GLvars.currWeapon = "unequipped";
                this.ins.text = "Your will be stronger than \nI anticipated...I\'ll tell ye what. \nIf ya find the golden fleece on \none of the islands and bring it \nback ta me, I\'ll give ye my ship. \n(Press \'y\' to accept \nand \'n\' to deny)\n";
            }
            // 'y' leaves ask set, so 'm' can load the map afterwards; it lifts the monster pause.
            if (GLvars.ask && Input.GetKeyDown("y") && !instructionScript.closed && !this.answered)
            {
                this.answered = true;
                GLvars.pauseMon = false;
                this.ins.text = "Press \'m\' to go back \n to the map and search \n for the fleece. Then \n come back here and \n press Enter to give \n me the fleece.";
            }
            // 'n' clears ask, gives the captain's monsterReal2 150 health and equips the sword
            // directly instead of the stored weapon.
            if (GLvars.ask && Input.GetKeyDown("n") && !instructionScript.closed)
            {
                GLvars.ask = false;
                this.answered = true;
                this.ins.text = "Then we will fight.";
                monsterReal2 captain = (monsterReal2)this.cap.gameObject.GetComponent(typeof(monsterReal2));
                captain.health = 150;
                GLvars.currWeapon = "sword";
                GLvars.pauseMon = false;
            }
            // Going to the map clears ask and answered, so the offer can be made again after
            // returning, and ends the offer's pause.
            if (GLvars.ask && Input.GetKeyDown("m"))
            {
                GLvars.ask = false;
                this.answered = false;
                GLvars.pauseMon = false;
                Application.LoadLevel("map");
            }
            // Return hands over the fleece only when GLvars.fleeceGot is set; fleeceGiven is set
            // before the endConvo scene is loaded.
            if (Input.GetKeyDown(KeyCode.Return) && GLvars.fleeceGot && GLvars.level8)
            {
                GLvars.fleeceGiven = true;
                Application.LoadLevel("endConvo");
            }
            // 'x' hides the speaker and text and clears ask, whether or not the offer was
            // answered.
            if (Input.GetKeyDown("x"))
            {
                this.back.renderer.enabled = false;
                this.davey.renderer.enabled = false;
                instructionScript.closed = true;
                this.ins.text = string.Empty;
                GLvars.ask = false;
                // Closing the offer unanswered gives the stored weapon back and lets the monsters go on.
                if (GLvars.pauseMon)
                {
                    GLvars.pauseMon = false;
                    GLvars.currWeapon = this.weapon;
                }
            }
        }
    }
}
