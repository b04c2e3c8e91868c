/*
 * Runs a shop screen with three tabs: characters, sea items and coin packs. Item click handlers
 * set the price, show one preview, record the clicked button in currentSelected and, by reading
 * that item's ownership key in PlayerPrefs, show either the price and buy buttons or the equip
 * buttons. Buy_Func then spends coins or starts an in-app purchase according to currentSelected's
 * name. is_Equipped writes equip flags and an index, which is_Purchased reads back. PlayerPrefs
 * holds the coins, ownership and equip state, and Update credits coins once whenever a reward flag
 * reads "true".
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class ShopController : MonoBehaviour
{

	/// <summary>
	/// Tab backgrounds; is_not_Purchased reads whether coins_Panel is active to choose between
	/// buyBtn and buyBtn1.
	/// </summary>
	public GameObject lifeBoat_Panel;
	public GameObject banda_Panel;
	public GameObject coins_Panel;
	/// <summary>
	/// Preview objects; the item handlers activate one of these nine and hide the other eight.
	/// </summary>
	public GameObject malech;
	public GameObject femalech;
	public GameObject boych;
	public GameObject lifeTube;
	public GameObject fish;
	public GameObject seaShell;
	public GameObject coinpack;
	public GameObject sackpack;
	public GameObject chestpack;

	/// <summary>
	/// Containers for each tab's item buttons; every tab handler activates one and hides the other
	/// two.
	/// </summary>
	public GameObject chracterItems;
	public GameObject CoinItems;
	public GameObject SeaItems;

	/// <summary>
	/// Cached coin balance, loaded from TotalCoins in Start; Update and Buy_Func change this copy
	/// and write it back, so it must be loaded before any credit or purchase runs.
	/// </summary>
	private int Tcoins;
	/// <summary>
	/// Price of the item clicked last; each item handler sets it and Buy_Func compares Tcoins
	/// against it, so a purchase charges whatever handler ran most recently.
	/// </summary>
	private int price;
	/// <summary>
	/// Name of the object the EventSystem has selected, compared in Update with lastSelected's name
	/// to drive the highlight child.
	/// </summary>
	private string selectedName;

	public Text totalcointext;
	public Text priceText;

	/// <summary>
	/// lastSelected is the button whose first child serves as a highlight; currentSelected is the
	/// item whose name Buy_Func matches.
	/// </summary>
	public GameObject lastSelected, currentSelected;
	public GameObject firstmale, firstboat, firstcoin;
	/// <summary>
	/// priceBtn with buyBtn or buyBtn1 shows for unowned items; equipBtn or equippedBtn shows for
	/// owned ones.
	/// </summary>
	public GameObject equipBtn, priceBtn, buyBtn, buyBtn1, equippedBtn;

	/// <summary>
	/// Static, so these keep their values across scene loads for the session; isCoinpack, isSack
	/// and isChest decide whether the coin-pack locks and buy buttons appear.
	/// </summary>
	static bool isFemale, isMale, isBoy, isBoat, isSeashell, isFish, isCoinpack, isSack, isChest;

	//unlock images
	public GameObject boyLock;
	/// <summary>
	/// Lock overlays, shown while an item's ownership key is empty and hidden once it is bought.
	/// </summary>
	public GameObject maleLock, femaleLock, boatLock, fishLock, shellLock, coinLock, sackLock, chestLock;

	//gold inapp buy btns
	public GameObject coinbuybtn, SackBuyButton, chestbuybtn;

	public InappPurchases script;
	/// <summary>
	/// Static key of the item in view: "boy", "male", "female", "Tube", "shell" or "fish";
	/// is_Purchased and is_Equipped act only on the branch whose key matches it.
	/// </summary>
	static string currentCharacter;

	public GameObject mymusic;
	public AudioClip btnclickSound;
	AudioSource audio;

	public static int counter = 0;
	public GameObject getCoins_Panel;
	/// <summary>
	/// Start clears it, and Get_coins sets it to true before asking for a rewarded video.
	/// </summary>
	public static bool isShop= false;

	void Start()
	{
		isShop = false;
		// timeScale persists across scene loads, so it is reset to 1 here.
		Time.timeScale = 1;
		audio = GetComponent<AudioSource>();

		// Music plays only when MusicOn is exactly "True"; a missing key reads as an empty string
		// and stops it.
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			mymusic.GetComponent<AudioSource>().Play();
		}
		else
		{
			mymusic.GetComponent<AudioSource>().Stop();
		}

		selectedName = firstmale.name;
		// Renames the lastSelected object to firstmale's name, so Update's name check treats
		// firstmale as the highlighted button at startup.
		lastSelected.name = selectedName;

		//coin packs false by default
		isChest = false;
		isSack = false;
		isCoinpack = false;

		// boyEquip has three states: "true" means equipped, "false" means owned but not equipped,
		// and any other value, including an absent key, locks both the boy and the boat.
		if (PlayerPrefs.GetString("boyEquip") == "true")
		{

			boyLock.SetActive(false);
			equipBtn.SetActive(false);
			equippedBtn.SetActive(true);

			currentCharacter = "boy";
		}
		else if (PlayerPrefs.GetString("boyEquip") == "false")
		{

			boyLock.SetActive(false);
			equipBtn.SetActive(true);
			currentCharacter = "boy";
		}

		else
		{

			is_not_Purchased();

			boyLock.SetActive(true);
			boatLock.SetActive(true);
		}



		banda_Panel.SetActive(true);
		chracterItems.SetActive(true);
		boych.SetActive(true);

		// The character tab opens first with the boy in view, so the starting price matches
		// boy_Func's 3000.
		Tcoins = PlayerPrefs.GetInt("TotalCoins");
		price = 3000;

		totalcointext.text = string.Empty + Tcoins.ToString();
		priceText.text = string.Empty + price.ToString();
	}

	void playSound()
	{
		// Plays the click only when SoundOn is exactly "True"; the handlers call this first.
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			audio.PlayOneShot(btnclickSound);
		}
	}

	void Update()
	{

		// Reads the balance straight from PlayerPrefs every frame, so the label follows any write
		// to TotalCoins.
		totalcointext.text = string.Empty + PlayerPrefs.GetInt("TotalCoins").ToString();

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			back_Func ();
		}

		//coin packs
		if (PlayerPrefs.GetString("Get_Coins") == "true")
		{
			// Each reward flag pays once: the bonus is added to Tcoins and saved, and the flag
			// goes back to "false" so the next frame skips it. For example, 500 coins become 8500
			// here.
			coinLock.SetActive(false);
			coinbuybtn.SetActive(false);
			isCoinpack = true;

			Tcoins = Tcoins + 8000;
			PlayerPrefs.SetInt("TotalCoins", Tcoins);

			PlayerPrefs.SetString("Get_Coins", "false");
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetString("Get_sack") == "true")
		{
			sackLock.SetActive(false);
			SackBuyButton.SetActive(false);
			isSack = true;

			// The same one-shot pattern for the sack flag, adding 12000.
			Tcoins = Tcoins + 12000;
			PlayerPrefs.SetInt("TotalCoins", Tcoins);
			PlayerPrefs.SetString("Get_sack", "false");
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetString("Get_chest") == "true")
		{
			chestLock.SetActive(false);
			chestbuybtn.SetActive(false);
			isChest = true;

			// The same for the chest flag, adding 18000.
			Tcoins = Tcoins + 18000;
			PlayerPrefs.SetInt("TotalCoins", Tcoins);

			PlayerPrefs.SetString("Get_chest", "false");
			PlayerPrefs.Save();
		}

		//get free coins
		if(PlayerPrefs.GetString("coinsViaVideo")=="true")
		{
			// A video reward adds 1000 coins and closes the get-coins panel; resetting
			// coinsViaVideo stops it from paying again.
			getCoins_Panel.SetActive (false);
			Tcoins=Tcoins+1000;
			PlayerPrefs.SetInt("TotalCoins", Tcoins);
			PlayerPrefs.SetString("coinsViaVideo","false");
			PlayerPrefs.Save();
		}

		// When the selected object's name equals lastSelected's, its first child is shown;
		// otherwise lastSelected's first child is hidden. Both objects need at least one child for
		// GetChild(0).
		if (EventSystem.current.currentSelectedGameObject != null)
		{
			selectedName = EventSystem.current.currentSelectedGameObject.name;
			if (selectedName == lastSelected.name)
			{
				EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(true);
			}
			else
			{
				lastSelected.transform.GetChild(0).gameObject.SetActive(false);
			}
		}
	}

	public void banda_func()
	{		
		// Opens the character tab and previews the boy through boy_Func. It then points
		// currentSelected at firstmale instead of the clicked tab button, so Buy_Func matches that
		// item's name.
		playSound();
		chracterItems.SetActive(true);
		banda_Panel.SetActive(true);
		lifeBoat_Panel.SetActive(false);
		coins_Panel.SetActive(false);

		CoinItems.SetActive(false);
		SeaItems.SetActive(false);

		boy_Func();
		currentSelected = firstmale;

		//coin packs false by default
		isChest = false;
		// Cleared flags make coins_func and the others show the pack locks and buy buttons again.
		isSack = false;
		isCoinpack = false;
	}

	public void lifeBoatbtn_func()
	{
		// The boatEquip check sets the equip buttons early, but the ownership check below decides
		// their final state: with no myBoat value both are hidden, otherwise is_Purchased sets
		// them.
		if (PlayerPrefs.GetString("boatEquip") == "true")
		{

			boatLock.SetActive(false);
			equipBtn.SetActive(false);
			equippedBtn.SetActive(true);
			currentCharacter = "Tube";
		}
		else if (PlayerPrefs.GetString("boatEquip") == "false")
		{

			boatLock.SetActive(false);
			equipBtn.SetActive(true);
			equippedBtn.SetActive(false);
			currentCharacter = "Tube";
		}

		playSound();
		SeaItems.SetActive(true);

		banda_Panel.SetActive(false);
		lifeBoat_Panel.SetActive(true);
		coins_Panel.SetActive(false);

		chracterItems.SetActive(false);

		CoinItems.SetActive(false);

		lifeTube.SetActive(true);
		fish.SetActive(false);
		seaShell.SetActive(false);

		malech.SetActive(false);
		femalech.SetActive(false);
		boych.SetActive(false);

		chestpack.SetActive(false);
		coinpack.SetActive(false);
		sackpack.SetActive(false);

		// The life tube is the tab's first item, so its 3000 price shows on entry.
		price = 3000;
		priceText.text = string.Empty + price.ToString();
		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = firstboat;

		if (PlayerPrefs.GetString("myBoat") == string.Empty)
		{
			boatLock.SetActive(true);
			is_not_Purchased();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(false);
		}
		else
		{
			is_Purchased();
			currentCharacter = "Tube";
			boatLock.SetActive(false);
			fishLock.SetActive(false);
			shellLock.SetActive(false);
		}

		//coin packs false by default
		isChest = false;
		isSack = false;
		isCoinpack = false;
	}

	public void coinspackbtn_Func()
	{		
		// Opens the coin tab on the smallest pack. The pack flags are cleared just before the
		// check, so its lock and buy button are shown each time.
		playSound();
		CoinItems.SetActive(true);

		banda_Panel.SetActive(false);
		lifeBoat_Panel.SetActive(false);
		coins_Panel.SetActive(true);

		SeaItems.SetActive(false);
		chracterItems.SetActive(false);

		coinpack.SetActive(true);
		sackpack.SetActive(false);
		chestpack.SetActive(false);

		lifeTube.SetActive(false);
		fish.SetActive(false);
		seaShell.SetActive(false);

		malech.SetActive(false);
		femalech.SetActive(false);
		boych.SetActive(false);

		price = 99;
		// Shows 99 as "0.99"; the text prefix supplies the whole units.
		priceText.text = "0." + price.ToString();

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = firstcoin;

		isChest = false;
		isSack = false;
		isCoinpack = false;

		if (!isCoinpack)
		{
			coinLock.SetActive(true);
			coinbuybtn.SetActive(true);			
		}
		// coins_Panel was activated above, so is_not_Purchased picks buyBtn1 and hides buyBtn;
		// calling it before that activation would show the wrong button.
		is_not_Purchased();

		equipBtn.SetActive(false);
		equippedBtn.SetActive(false);

	}

	//buttons click events
	
	public void male_Func()
	{
		// Previews the male at 6000. The clicked button becomes lastSelected and currentSelected
		// for Buy_Func. With no myMale value the lock and buy buttons show; otherwise
		// currentCharacter is set before is_Purchased so that its equip check can match "male".
		playSound();

		price = 6000;

		priceText.text = string.Empty + price.ToString();
		malech.SetActive(true);

		femalech.SetActive(false);
		boych.SetActive(false);
		lifeTube.SetActive(false);
		fish.SetActive(false);
		seaShell.SetActive(false);

		chestpack.SetActive(false);
		coinpack.SetActive(false);
		sackpack.SetActive(false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;

		if (PlayerPrefs.GetString("myMale") == string.Empty)
		{
			maleLock.SetActive(true);
			is_not_Purchased();

			equipBtn.SetActive(false);
			equippedBtn.SetActive(false);
		}
		else
		{
			currentCharacter = "male";
			is_Purchased();
			maleLock.SetActive(false);
			boyLock.SetActive(false);
			femaleLock.SetActive(false);

		}
	}

	public void female_Func()
	{		
		// Same pattern as male_Func for the female at 9000, keyed by myGirl.
		playSound();

		price = 9000;
		priceText.text = string.Empty + price.ToString();

		malech.SetActive(false);
		femalech.SetActive(true);
		boych.SetActive(false);
		lifeTube.SetActive(false);
		fish.SetActive(false);
		seaShell.SetActive(false);

		chestpack.SetActive(false);
		coinpack.SetActive(false);
		sackpack.SetActive(false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;

		if (PlayerPrefs.GetString("myGirl") == string.Empty)
		{
			femaleLock.SetActive(true);
			is_not_Purchased();

			equipBtn.SetActive(false);
			equippedBtn.SetActive(false);
		}
		else
		{
			currentCharacter = "female";

			is_Purchased();
			femaleLock.SetActive(false);
			boyLock.SetActive(false);
			maleLock.SetActive(false);
		}

	}

	public void boy_Func()
	{			
		// Same pattern for the boy at 3000, keyed by myBoy; banda_func also calls it to reset the
		// character tab.
		playSound();

		price = 3000;
		priceText.text = string.Empty + price.ToString();

		malech.SetActive(false);
		femalech.SetActive(false);
		boych.SetActive(true);
		lifeTube.SetActive(false);
		fish.SetActive(false);
		seaShell.SetActive(false);

		chestpack.SetActive(false);
		coinpack.SetActive(false);
		sackpack.SetActive(false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;

		if (PlayerPrefs.GetString("myBoy") == string.Empty)
		{
			boyLock.SetActive(true);
			is_not_Purchased();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(false);


		}
		else
		{
			currentCharacter = "boy";
			is_Purchased();
			boyLock.SetActive(false);
			maleLock.SetActive(false);
			femaleLock.SetActive(false);


		}

	}

	public void lifeBoat_Func()
	{			
		// Same pattern for the life tube at 3000, keyed by myBoat, with currentCharacter "Tube".
		playSound();

		price = 3000;

		priceText.text = string.Empty + price.ToString();

		lifeTube.SetActive(true);
		fish.SetActive(false);
		seaShell.SetActive(false);

		malech.SetActive(false);
		femalech.SetActive(false);
		boych.SetActive(false);

		chestpack.SetActive(false);
		coinpack.SetActive(false);
		sackpack.SetActive(false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;

		if (PlayerPrefs.GetString("myBoat") == string.Empty)
		{
			boatLock.SetActive(true);
			is_not_Purchased();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(false);
		}
		else
		{ 
			currentCharacter = "Tube";

			is_Purchased();
			boatLock.SetActive(false);
			fishLock.SetActive(false);
			shellLock.SetActive(false);
		}
	}

	public void fish_Func()
	{
		// Same pattern for the fish at 8000, keyed by myFish.
		playSound();
		price = 8000;
		priceText.text = string.Empty + price.ToString();

		lifeTube.SetActive(false);
		fish.SetActive(true);
		seaShell.SetActive(false);

		malech.SetActive(false);
		femalech.SetActive(false);
		boych.SetActive(false);

		chestpack.SetActive(false);
		coinpack.SetActive(false);
		sackpack.SetActive(false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;

		if (PlayerPrefs.GetString("myFish") == string.Empty)
		{
			fishLock.SetActive(true);
			is_not_Purchased();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(false);
		}
		else
		{
			currentCharacter = "fish";

			is_Purchased();
			fishLock.SetActive(false);
			boatLock.SetActive(false);
			shellLock.SetActive(false);
		}
	}

	public void seashell_func()
	{			
		// Same pattern for the sea shell at 5000, keyed by myShell.
		playSound();

		price = 5000;
		priceText.text = string.Empty + price.ToString();

		lifeTube.SetActive(false);
		fish.SetActive(false);
		seaShell.SetActive(true);

		malech.SetActive(false);
		femalech.SetActive(false);
		boych.SetActive(false);

		chestpack.SetActive(false);
		coinpack.SetActive(false);
		sackpack.SetActive(false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected; 


		if (PlayerPrefs.GetString("myShell") == string.Empty)
		{
			shellLock.SetActive(true);
			is_not_Purchased();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(false);

		}
		else
		{
			currentCharacter = "shell";

			is_Purchased();
			shellLock.SetActive(false);
			boatLock.SetActive(false);
			fishLock.SetActive(false);
		}
	}

	//gold pakages
	public void coins_func()
	{		
		// Selects the smallest pack, shown as "0.99". Its lock and buy button appear unless
		// isCoinpack is set, and the sack and chest controls are hidden so only this pack's
		// controls remain.
		playSound();
		price = 99;
		priceText.text = "0."+ price.ToString();
		coinpack.SetActive(true);
		sackpack.SetActive(false);
		chestpack.SetActive(false);

		lifeTube.SetActive(false);
		fish.SetActive(false);
		seaShell.SetActive(false);

		malech.SetActive(false);
		femalech.SetActive(false);
		boych.SetActive(false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected; 

		if (!isCoinpack)
		{
			coinLock.SetActive(true);
			coinbuybtn.SetActive(true);
		}

		sackLock.SetActive(false);
		SackBuyButton.SetActive(false);
		chestLock.SetActive(false);
		chestbuybtn.SetActive(false);
	}

	public void sack_func()
	{				
		// "1." plus 99 displays "1.99"; only the sack's controls stay visible, and only while
		// isSack is false.
		playSound();
		price = 99;
		priceText.text = "1."+price.ToString();
		coinpack.SetActive(false);
		sackpack.SetActive(true);
		chestpack.SetActive(false);

		lifeTube.SetActive(false);
		fish.SetActive(false);
		seaShell.SetActive(false);

		malech.SetActive(false);
		femalech.SetActive(false);
		boych.SetActive(false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected; 

		if (!isSack)
		{
			sackLock.SetActive(true);
			SackBuyButton.SetActive(true);
		}
		chestLock.SetActive(false);
		chestbuybtn.SetActive(false);

		coinLock.SetActive(false);
		coinbuybtn.SetActive(false);
	}

	public void chest_func()
	{		
		// Displays "2.99"; only the chest's controls stay visible, and only while isChest is
		// false.
		playSound();
		price = 99;
		priceText.text = "2."+price.ToString();
		chestpack.SetActive(true);
		coinpack.SetActive(false);
		sackpack.SetActive(false);

		lifeTube.SetActive(false);
		fish.SetActive(false);
		seaShell.SetActive(false);

		malech.SetActive(false);
		femalech.SetActive(false);
		boych.SetActive(false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;

		if (!isChest)
		{
			chestLock.SetActive(true);
			chestbuybtn.SetActive(true);
		}

		sackLock.SetActive(false);
		SackBuyButton.SetActive(false);
		coinLock.SetActive(false);
		coinbuybtn.SetActive(false);
	}

	public void Buy_Func()
	{			
		// Dispatches on currentSelected's GameObject name, so scene object names must match these
		// literals exactly. Coin items are paid at the price the last handler set: with 5000 coins
		// and the boy at 3000, the balance becomes 2000, myBoy is saved as "true" and the equip
		// button replaces the buy buttons. Too few coins opens the get-coins panel, and the pack
		// names pass a product id to the InappPurchases script.
		playSound();

		if (currentSelected.name == "boyfirst")
		{
			if (Tcoins >= price)
			{
				Tcoins = Tcoins - price;
				PlayerPrefs.SetInt("TotalCoins", Tcoins);

				PlayerPrefs.SetString("myBoy","true");
				PlayerPrefs.Save();

				isBoy = true;
				currentCharacter = "boy";
				priceBtn.SetActive(false);
				buyBtn.SetActive(false);
				buyBtn1.SetActive(false);

				equipBtn.SetActive(true);
				boyLock.SetActive(false);

			}
			else
			{
				No_balance();
			}

		}

		else if (currentSelected.name == "female")
		{
			if (Tcoins >= price)
			{
				Tcoins = Tcoins - price;
				PlayerPrefs.SetInt("TotalCoins", Tcoins);

				PlayerPrefs.SetString("myGirl","true");
				PlayerPrefs.Save();

				isFemale = true;
				currentCharacter = "female";

				femaleLock.SetActive(false);
				priceBtn.SetActive(false);
				buyBtn.SetActive(false);
				buyBtn1.SetActive(false);

				equipBtn.SetActive(true);
			}
			else
			{
				No_balance();
			}

		}

		else if (currentSelected.name == "male")
		{
			if (Tcoins >= price)
			{
				Tcoins = Tcoins - price;
				PlayerPrefs.SetInt("TotalCoins", Tcoins);

				PlayerPrefs.SetString("myMale","true");
				PlayerPrefs.Save();

				isMale = true;
				currentCharacter = "male";

				maleLock.SetActive(false);
				priceBtn.SetActive(false);
				buyBtn.SetActive(false);
				equipBtn.SetActive(true);

			}
			else
			{
				No_balance();
			}

		}
		else if (currentSelected.name == "lifeTubefirst")
		{
			if (Tcoins >= price)
			{
				Tcoins = Tcoins - price;
				PlayerPrefs.SetInt("TotalCoins", Tcoins);

				PlayerPrefs.SetString("myBoat","true");
				PlayerPrefs.Save();

				isBoat = true;
				currentCharacter = "Tube";

				boatLock.SetActive(false);
				equipBtn.SetActive(true);
				priceBtn.SetActive(false);
				buyBtn.SetActive(false);
				buyBtn1.SetActive(false);
			}
			else
			{
				No_balance();
			}

		}
		else if (currentSelected.name == "sea shell")
		{
			if (Tcoins >= price)
			{
				Tcoins = Tcoins - price;
				PlayerPrefs.SetInt("TotalCoins", Tcoins);

				PlayerPrefs.SetString("myShell","true");
				PlayerPrefs.Save();

				isSeashell = true;
				currentCharacter = "shell";

				shellLock.SetActive(false);
				equipBtn.SetActive(true);

				priceBtn.SetActive(false);
				buyBtn.SetActive(false);
				buyBtn1.SetActive(false);
			}
			else
			{
				No_balance();
			}

		}
		else if (currentSelected.name == "fish")
		{
			if (Tcoins >= price)
			{
				Tcoins = Tcoins - price;
				PlayerPrefs.SetInt("TotalCoins", Tcoins);

				PlayerPrefs.SetString("myFish","true");
				PlayerPrefs.Save();

				isFish = true;
				currentCharacter = "fish";

				fishLock.SetActive(false);
				equipBtn.SetActive(true);
				priceBtn.SetActive(false);
				buyBtn.SetActive(false);
				buyBtn1.SetActive(false);
			}
			else
			{
				No_balance();
			}

		}	   
		else if (currentSelected.name == "coinsPACKfirst")
		{
			script.Purchase("android.test.purchased");
		}
		else if (currentSelected.name == "SACK")
		{
			script.Purchase("coins_12_k");
		}
		else if (currentSelected.name == "chest")
		{
			script.Purchase("coins_18_k");
		}
	}

	public void back_Func()
	{
		// The static flags are set before the scene change because static fields outlive
		// LoadScene.
		playSound();

		MainMenuScript.isLevelSelect=false;
		MainMenuScript.isMainMenu=true;

		SceneManager.LoadScene("mainMenu");
	}

	public void next_Func()
	{
		playSound();
		SceneManager.LoadScene("Splash");
	}

	void is_not_Purchased()
	{
		// Shows the price and a buy button: buyBtn on the item tabs, buyBtn1 while coins_Panel is
		// active. It only hides buyBtn in the coin case, so callers hide the equip buttons
		// themselves.
		priceBtn.SetActive(true);

		if (!coins_Panel.activeSelf)
		{
			buyBtn.SetActive (true);		
		}
		else 
		{			
			buyBtn1.SetActive (true);
			buyBtn.SetActive (false);
		}
	}

	void is_Purchased()
	{
		// Hides the price and buy buttons, then shows "equipped" only when the stored equip flag
		// for currentCharacter is "true". Characters also need the Player index to match (1 boy, 2
		// male, 3 female). The matching branch sets the other two flags of its group to "false",
		// so one item per group stays equipped; any other case shows the equip button.
		priceBtn.SetActive(false);
		buyBtn.SetActive (false);
		buyBtn1.SetActive (false);

		if (PlayerPrefs.GetString("boyEquip") == "true"&&currentCharacter=="boy"&& PlayerPrefs.GetInt("Player")==1)
		{			
			PlayerPrefs.SetString("maleEquip","false");			
			PlayerPrefs.SetString("girlEquip","false");	
			PlayerPrefs.Save();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(true);
		}
		else if (PlayerPrefs.GetString("maleEquip") == "true"&&currentCharacter=="male"&&PlayerPrefs.GetInt("Player")==2)
		{
			PlayerPrefs.SetString("boyEquip","false");			
			PlayerPrefs.SetString("girlEquip","false");	
			PlayerPrefs.Save();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(true);
		}
		else if (PlayerPrefs.GetString("girlEquip") == "true"&&currentCharacter=="female"&&PlayerPrefs.GetInt("Player")==3)
		{
			PlayerPrefs.SetString("boyEquip","false");			
			PlayerPrefs.SetString("maleEquip","false");	
			PlayerPrefs.Save();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(true);
		}		
		else if (PlayerPrefs.GetString("boatEquip") == "true"&&currentCharacter=="Tube")
		{
			PlayerPrefs.SetString("shellEquip","false");			
			PlayerPrefs.SetString("fishEquip","false");
			PlayerPrefs.Save();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(true);
		}		
		else if (PlayerPrefs.GetString("shellEquip") == "true"&&currentCharacter=="shell")
		{
			PlayerPrefs.SetString("boatEquip","false");			
			PlayerPrefs.SetString("fishEquip","false");
			PlayerPrefs.Save();			
			equipBtn.SetActive(false);
			equippedBtn.SetActive(true);
		}		
		else if (PlayerPrefs.GetString("fishEquip") == "true"&&currentCharacter=="fish")
		{
			PlayerPrefs.SetString("boatEquip","false");			
			PlayerPrefs.SetString("shellEquip","false");	
			PlayerPrefs.Save();
			equipBtn.SetActive(false);
			equippedBtn.SetActive(true);
		}
		else
		{
			equippedBtn.SetActive(false);
			equipBtn.SetActive(true);
		}

	}

	public void is_Equipped()
	{
		// Equips the item in view if its ownership key is "true": it sets the equip flag and the
		// Player or lifeBoatt index (1, 2 or 3), then relies on is_Purchased to clear the rest.
		// Example: boy equipped, male shown; maleEquip becomes "true" and Player 2, and
		// is_Purchased's male branch sets boyEquip and girlEquip to "false".
		if (PlayerPrefs.GetString("myBoy") == "true" &&currentCharacter == "boy")
		{
			PlayerPrefs.SetString("boyEquip","true");
			PlayerPrefs.SetInt("Player",1);

			PlayerPrefs.Save();
			is_Purchased();
		}
		else if (PlayerPrefs.GetString("myMale") == "true" &&currentCharacter == "male")
		{
			PlayerPrefs.SetString("maleEquip","true");
			PlayerPrefs.SetInt("Player",2);
			PlayerPrefs.Save();
			is_Purchased();
		}
		else if (PlayerPrefs.GetString("myGirl") == "true" &&currentCharacter == "female")
		{
			PlayerPrefs.SetString("girlEquip","true");
			PlayerPrefs.SetInt("Player",3);
			PlayerPrefs.Save();
			is_Purchased();
		}		
		else if (PlayerPrefs.GetString("myBoat") == "true" &&currentCharacter == "Tube")
		{			
			PlayerPrefs.SetString("boatEquip","true");	
			PlayerPrefs.SetInt("lifeBoatt",1);
			PlayerPrefs.Save();
			is_Purchased();
		}		
		else if (PlayerPrefs.GetString("myShell") == "true" &&currentCharacter == "shell")
		{			
			PlayerPrefs.SetString("shellEquip","true");	
			PlayerPrefs.SetInt("lifeBoatt",2);
			PlayerPrefs.Save();
			is_Purchased();
		}		
		else if (PlayerPrefs.GetString("myFish") == "true" &&currentCharacter == "fish")
		{			
			PlayerPrefs.SetString("fishEquip","true");	
			PlayerPrefs.SetInt("lifeBoatt",3);
			PlayerPrefs.Save();
			is_Purchased();
		}
	}

	void No_balance()
	{
		// Buy_Func opens this when Tcoins is below price; Get_coins and cancel_Btn close it.
		getCoins_Panel.SetActive (true);
	}

	public void Get_coins()
	{
		// Requests a rewarded video only if Unity Ads or AppLovin reports one ready; otherwise the
		// panel just closes. Update credits 1000 coins once coinsViaVideo reads "true".
		isShop = true;
		getCoins_Panel.SetActive(false);
		if (Advertisement.IsReady()||AppLovin.IsIncentInterstitialReady())
			AdsManager.Instance.Rewardedvideo();
	}

	public void cancel_Btn()
	{
		getCoins_Panel.SetActive (false);
	}
}
