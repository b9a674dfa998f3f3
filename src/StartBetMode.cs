/*
 * Reads a bet typed into inputSystem, checks it against the VIP cap and the balance, and shows the
 * matching panel. StartGame resets the parser and calls Convert, which reads one character per
 * recursive call into NumberFinal. At the end of the text Convert calls CheckCap, which either
 * passes the bet to CheckBalance or refuses it, and both paths end in ShowPanel. StartScene
 * deducts the NumberFinal left by the last StartGame and loads InfiniteFallMode2.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartBetMode : MonoBehaviour
{
    
    public Text inputSystem;
    public Text Money;
    public Text Data;
    /// <summary>
    /// Index of the next character of inputSystem.text to read.
    /// </summary>
    private int Character;
    /// <summary>
    /// The bet parsed so far; empty input leaves it at 0, which any balance of 0 or more accepts as
    /// a bet of 0.
    /// </summary>
    private int NumberFinal;
    private int Need;
    private int PosNeed;
    /// <summary>
    /// Set true before the checks and cleared only by a refusal, so it decides which panel
    /// ShowPanel shows.
    /// </summary>
    private bool canAfford;
    public GameObject S1;
    public GameObject S2;
    public GameObject Kind1;
    public GameObject Kind2;
   

    public void StartScene ()
    {
        // Deducts the stake before the mode loads, as the CheckBalance texts describe.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - NumberFinal);
        Application.LoadLevel("InfiniteFallMode2");

    }

    void Start ()
    {
       
        Money.text = PlayerPrefs.GetInt("Money") + "pts";
    }
    void ShowPanel()
    {
        // Kind1 is shown when the bet passed and Kind2 when it was refused; in both cases S1 is
        // hidden and S2 shown.
        if (canAfford == true)
        {
            Kind1.SetActive(true);
            Kind2.SetActive(false);
        }
        else
        {
            Kind2.SetActive(true);
            Kind1.SetActive(false);
        }
        S1.SetActive(false);
        S2.SetActive(true);

    }
    void CheckBalance()
    {
        if (PlayerPrefs.GetInt("Money") >= NumberFinal)
        {
            // For example, a bet of 100 stores BetModeQ as 100 and BetNeedY as -900.
            PosNeed = NumberFinal * 9 * -1;
            PlayerPrefs.SetInt("BetModeQ",NumberFinal);
            PlayerPrefs.SetInt("BetNeedY", PosNeed);

          

            if (PlayerPrefs.GetString("Language") == "ENGLISH")
            {
                Data.text = "You can bet " +NumberFinal.ToString() + "pts. The money will be removed from your account and will be only returned with some benefits if you win the minigame. If you die, you'll lose all the money you've bet.\n";
            }
            if (PlayerPrefs.GetString("Language") == "CATALAN")
            {
                Data.text = "Has apostat " + NumberFinal.ToString() + "pts. Els diners s'eliminaran del teu compte i seran retornats amb alguns beneficis sempre i quan guanyis el minijoc. Si mors, perdràs la quantitat apostada.\n";
            }
            if (PlayerPrefs.GetString("Language") == "SPANISH")
            {
                Data.text = "Has apostado " + NumberFinal.ToString() + "pts. El dinero se eliminará de tu cuenta y serán devueltos con algunos beneficios siempre que ganes el minijuego. Si mueres, perderás la cantidad apostada.\n";
            }
        }
        else
        {
            // This is the shortfall shown to the player: a bet of 500 against 320 pts needs 180
            // more.
            Need =  NumberFinal - PlayerPrefs.GetInt("Money");
          
            if (PlayerPrefs.GetString("Language") == "ENGLISH")
            {
                Data.text =   "You can't afford this bet because you need " + Need.ToString() + "pts more.\n";
            }
            if (PlayerPrefs.GetString("Language") == "CATALAN")
            {
                Data.text = "No et pots permetre aquesta aposta perquè necessites " + Need.ToString() + "pts més.\n";
            }
            if (PlayerPrefs.GetString("Language") == "SPANISH")
            {
                Data.text = "No te puedes permitir esta apuesta porqué necesitas " + Need.ToString() + "pts más.\n";
            }
            canAfford = false;
        }


        ShowPanel();
        
    }

    void CheckCap ()
    {
        // The three tests are separate, but VIP 0 with the two bet ranges and VIP 1 never overlap,
        // so at most one runs; a VIP value other than 0 or 1 runs none and leaves Data empty with
        // no panel change.
        if (PlayerPrefs.GetInt("VIP") == 0 && NumberFinal <= 10000)
        {
            CheckBalance();
        }
        if (PlayerPrefs.GetInt("VIP") == 0 && NumberFinal >= 10001)
        {
           
            if (PlayerPrefs.GetString("Language") == "ENGLISH")
            {
                Data.text = "You can't bet " + NumberFinal.ToString() + "pts because you aren't a VIP user and you can't bet more than 10000pts.\n";
            }
            if (PlayerPrefs.GetString("Language") == "CATALAN")
            {
                Data.text = "No pots apostar " + NumberFinal.ToString() + "pts perquè no ets un usuari VIP i, per tant, no pots apostar més de 10000pts.\n";
            }
            if (PlayerPrefs.GetString("Language") == "SPANISH")
            {
                Data.text = "No puedes apostar " + NumberFinal.ToString() + "pts porqué no eres un usuario VIP y, por lo tanto, no puedes apostar más de 10000pts.\n";
            }
            // Refused whatever the balance: ShowPanel shows the refusal panel with the over-cap text kept.
            canAfford = false;
            ShowPanel();

        }
        if (PlayerPrefs.GetInt("VIP") == 1)
        {
            CheckBalance();
        }
    }
   void Convert ()
    {
        // Cleared on every recursive call, and the checks reached at the end write the final text.
        Data.text = string.Empty;
        // Reaching the end of the text ends the recursion, after one call per character plus this
        // final one.
        if (inputSystem.text.Length <= Character)
        {
            canAfford = true;
            CheckCap();
           

        }
        else
        {
        // A character that is not a digit leaves the value unchanged and is skipped, so "1a2"
        // reads as 12. A digit that would take the bet past int.MaxValue holds it there, over the
        // cap and past any real balance, instead of wrapping it to a wrong, even negative, bet.
        if (inputSystem.text[Character] >= '0' && inputSystem.text[Character] <= '9' && NumberFinal * 10L + inputSystem.text[Character] - '0' > int.MaxValue)
        {
            // For example, after 214748364 a further 8 would give 2147483648, so the bet becomes
            // 2147483647, and later digits keep it there.
            NumberFinal = int.MaxValue;
            Character++;
            Convert();
            // Returns at once because, when the recursion comes back, Character has reached the
            // end of the text and the tests below would index past it.
            return;
        }
        if (inputSystem.text[Character] == '0')
        {
            // Each digit shifts the bet one place and adds its value, so "305" gives 3, then 30,
            // then 305.
            NumberFinal = NumberFinal * 10;

        }
        if (inputSystem.text[Character] == '1')
        {
            NumberFinal = NumberFinal * 10;
            NumberFinal = NumberFinal + 1;

        }
        if (inputSystem.text[Character] == '2')
        {
            NumberFinal = NumberFinal * 10;
            NumberFinal = NumberFinal + 2;
        }
        if (inputSystem.text[Character] == '3')
        {
            NumberFinal = NumberFinal * 10;
            NumberFinal = NumberFinal + 3;
        }
        if (inputSystem.text[Character] == '4')
        {
            NumberFinal = NumberFinal * 10;
            NumberFinal = NumberFinal + 4;
        }
        if (inputSystem.text[Character] == '5')
        {
            NumberFinal = NumberFinal * 10;
            NumberFinal = NumberFinal + 5;
        }
        if (inputSystem.text[Character] == '6')
        {
            NumberFinal = NumberFinal * 10;
            NumberFinal = NumberFinal + 6;
        }
        if (inputSystem.text[Character] == '7')
        {
            NumberFinal = NumberFinal * 10;
            NumberFinal = NumberFinal + 7;
        }
        if (inputSystem.text[Character] == '8')
        {
            NumberFinal = NumberFinal * 10;
            NumberFinal = NumberFinal + 8;
        }
        if (inputSystem.text[Character] == '9')
        {
            NumberFinal = NumberFinal * 10;
            NumberFinal = NumberFinal + 9;
        }
        Character++;
        Convert();
        }
}

   public void StartGame ()
    {
        // Both must be reset before each parse, or the new digits would be appended to the
        // previous bet.
        Character = 0;
        NumberFinal = 0;
        Convert();
    }
}
