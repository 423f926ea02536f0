using UnityEngine;
using System.Collections.Generic;
using AdmobAdLib;

public class ShopManager : MonoBehaviour {

	Ray ray;
	RaycastHit hit;
	Transform button;
	public Sprite[] rockSprite;
	public TextMesh[] shopTexts;
	public int[] shopPrices;
	public GameObject[] shopElements;
	public GameObject[] bstate;
	public GameObject[] priceb;
	public GameObject[] hstate;
	public GameObject[] priceh;
	public Sprite[] states;
	// Status setters by item number, so equipping one item can save the one it replaces as owned.
	static System.Action<string>[] bataStatus = {null, SaveManager.SetBata1Status, SaveManager.SetBata2Status, SaveManager.SetBata3Status,
		SaveManager.SetBata4Status, SaveManager.SetBata5Status, SaveManager.SetBata6Status, SaveManager.SetBata7Status};
	static System.Action<string>[] hatStatus = {null, SaveManager.SetHat1Status, SaveManager.SetHat2Status, SaveManager.SetHat3Status, SaveManager.SetHat4Status,
		SaveManager.SetHat5Status, SaveManager.SetHat6Status, SaveManager.SetHat7Status, SaveManager.SetHat8Status, SaveManager.SetHat9Status};
	static Dictionary <string, int > ap = new Dictionary<string, int>();
	private string key = "YOUR_BILLING_PUBLIC_KEY";
	string[] skus = {"com.galvazo.unclefredprehistoric.bundle1", "com.galvazo.unclefredprehistoric.bundle2", "com.galvazo.unclefredprehistoric.bundle3",
		"com.galvazo.unclefredprehistoric.bundle4", "com.galvazo.unclefredprehistoric.bundle5", "com.galvazo.unclefredprehistoric.adremove",
		"com.galvazo.unclefredprehistoric.scene"};
	public LayerMask mask = -1;
	// Use this for initialization
	void Start () {

#if UNITY_ANDROID && !UNITY_EDITOR
		{
			Handheld.StopActivityIndicator();
		}
#endif
		UpdateShop();

		//Bata1

		for (int i = 0; i <= 2; i++) {
			if (SaveManager.GetBata1Status() == i.ToString()){
				bstate[1].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetBata2Status() == i.ToString()){
				bstate[2].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetBata3Status() == i.ToString()){
				bstate[3].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetBata4Status() == i.ToString()){
				bstate[4].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetBata5Status() == i.ToString()){
				bstate[5].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetBata6Status() == i.ToString()){
				bstate[6].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetBata7Status() == i.ToString()){
				bstate[7].GetComponent<SpriteRenderer>().sprite = states[i];
			}
		}
		//Hats
		for (int i = 0; i <= 2; i++) {
			if (SaveManager.GetHat1Status() == i.ToString()){
				hstate[1].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetHat2Status() == i.ToString()){
				hstate[2].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetHat3Status() == i.ToString()){
				hstate[3].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetHat4Status() == i.ToString()){
				hstate[4].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetHat5Status() == i.ToString()){
				hstate[5].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetHat6Status() == i.ToString()){
				hstate[6].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetHat7Status() == i.ToString()){
				hstate[7].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetHat8Status() == i.ToString()){
				hstate[8].GetComponent<SpriteRenderer>().sprite = states[i];
			}
			if (SaveManager.GetHat9Status() == i.ToString()){
				hstate[9].GetComponent<SpriteRenderer>().sprite = states[i];
			}
		}
		if (SaveManager.GetBata1()==1) priceb [1].GetComponent<TextMesh> ().text = "sold";
		else priceb[1].GetComponent<TextMesh>().text = shopPrices[4].ToString();

		if (SaveManager.GetBata2()==1) priceb [2].GetComponent<TextMesh> ().text = "sold";
		else priceb[2].GetComponent<TextMesh>().text = shopPrices[5].ToString();

		if (SaveManager.GetBata3()==1) priceb [3].GetComponent<TextMesh> ().text = "sold";
		else priceb[3].GetComponent<TextMesh>().text = shopPrices[6].ToString();

		if (SaveManager.GetBata4()==1) priceb [4].GetComponent<TextMesh> ().text = "sold";
		else priceb[4].GetComponent<TextMesh>().text = shopPrices[7].ToString();

		if (SaveManager.GetBata5()==1) priceb [5].GetComponent<TextMesh> ().text = "sold";
		else priceb[5].GetComponent<TextMesh>().text = shopPrices[8].ToString();

		if (SaveManager.GetBata6()==1) priceb [6].GetComponent<TextMesh> ().text = "sold";
		else priceb[6].GetComponent<TextMesh>().text = shopPrices[9].ToString();

		if (SaveManager.GetBata7()==1) priceb [7].GetComponent<TextMesh> ().text = "sold";
		else priceb[7].GetComponent<TextMesh>().text = shopPrices[10].ToString();

		//hats
		if (SaveManager.GetHat1()==1) priceh [1].GetComponent<TextMesh> ().text = "sold";
		else priceh[1].GetComponent<TextMesh>().text = shopPrices[16].ToString();
		
		if (SaveManager.GetHat2()==1) priceh [2].GetComponent<TextMesh> ().text = "sold";
		else priceh[2].GetComponent<TextMesh>().text = shopPrices[17].ToString();
		
		if (SaveManager.GetHat3()==1) priceh [3].GetComponent<TextMesh> ().text = "sold";
		else priceh[3].GetComponent<TextMesh>().text = shopPrices[18].ToString();
		
		if (SaveManager.GetHat4()==1) priceh [4].GetComponent<TextMesh> ().text = "sold";
		else priceh[4].GetComponent<TextMesh>().text = shopPrices[19].ToString();
		
		if (SaveManager.GetHat5()==1) priceh [5].GetComponent<TextMesh> ().text = "sold";
		else priceh[5].GetComponent<TextMesh>().text = shopPrices[20].ToString();
		
		if (SaveManager.GetHat6()==1) priceh [6].GetComponent<TextMesh> ().text = "sold";
		else priceh[6].GetComponent<TextMesh>().text = shopPrices[21].ToString();
		
		if (SaveManager.GetHat7()==1) priceh [7].GetComponent<TextMesh> ().text = "sold";
		else priceh[7].GetComponent<TextMesh>().text = shopPrices[22].ToString();
		
		if (SaveManager.GetHat8()==1) priceh [8].GetComponent<TextMesh> ().text = "sold";
		else priceh[8].GetComponent<TextMesh>().text = shopPrices[23].ToString();
		
		if (SaveManager.GetHat9()==1) priceh [9].GetComponent<TextMesh> ().text = "sold";
		else priceh[9].GetComponent<TextMesh>().text = shopPrices[24].ToString();


	}



	// Update is called once per frame
	void Update () {

		GetClicks ();
	}
	
	void DisplayStat(TextMesh target, int data, int digitNumbers)
	{
		string output = string.Empty;
		for( int i = digitNumbers - data.ToString().Length; i > 0; i-- )
		{
			output += "0";
		}
		output += data;
		target.text = output;
	}
	
	void UpdateShop()
	{
		shopTexts[0].text = SaveManager.GetMancareCuleasa().ToString();
		shopTexts[2].text = shopPrices[0].ToString();
		shopTexts[1].text = "x " + SaveManager.GetStartSpeed();
		
		shopTexts[4].text = shopPrices[1].ToString();
		shopTexts[3].text = "x " + SaveManager.GetShield();
		
		shopTexts[6].text = shopPrices[3].ToString();
		shopTexts[5].text = "x " + SaveManager.GetRevive();

		shopTexts[23].text = shopPrices[1].ToString();
		shopTexts[22].text = "x " + SaveManager.GetStartMagnet();
		
		if(SaveManager.GetMagnet() == 5)
			shopTexts[7].text = "sold";
		else
			shopTexts[7].text = (shopPrices[11]*Mathf.Pow(2,SaveManager.GetMagnet())).ToString();
		shopTexts[8].text = "LVL " + SaveManager.GetMagnet();
		shopTexts[9].text = "- " + (SaveManager.GetMagnet() + 5) + " sec";
		
		if(SaveManager.GetDurationShield() == 5)
			shopTexts[10].text = "sold";
		else
			shopTexts[10].text = (shopPrices[12]*Mathf.Pow(2,SaveManager.GetDurationShield())).ToString();
		shopTexts[11].text = "LVL " + SaveManager.GetDurationShield();
		shopTexts[12].text = "- " + ((SaveManager.GetDurationShield() + 1) * 5 + 15) + " sec";
		
		if(SaveManager.GetDistanceBird() == 5)
			shopTexts[13].text = "sold";
		else
			shopTexts[13].text = (shopPrices[13]*Mathf.Pow(2,SaveManager.GetDistanceBird())).ToString();
		shopTexts[14].text = "LVL " + SaveManager.GetDistanceBird();
		shopTexts[15].text = "- " + (SaveManager.GetDistanceBird() * 2 + 5) + " sec";
		
		if(SaveManager.GetMultiplier() == 5)
			shopTexts[16].text = "sold";
		else
			shopTexts[16].text = (shopPrices[14]*Mathf.Pow(2,SaveManager.GetMultiplier())).ToString();
		shopTexts[17].text = "LVL " + SaveManager.GetMultiplier();
		shopTexts[18].text = "- +" + ((SaveManager.GetMultiplier() + 1) * 50) + "%";
		
		if(SaveManager.GetBigEgg() == 5)
			shopTexts[19].text = "sold";
		else
			shopTexts[19].text = (shopPrices[15]*Mathf.Pow(2,SaveManager.GetBigEgg())).ToString();
		shopTexts[20].text = "LVL " + SaveManager.GetBigEgg();
		shopTexts[21].text = "- " + ((SaveManager.GetBigEgg() + 1) * 50) + " food";
	}
	
	void BuySpeed()
	{
		if(SaveManager.GetMancareCuleasa() >= shopPrices[0])
		{
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[0]);
			SaveManager.ModifyStartSpeedBy(1);
			UpdateShop();
		}
	}
	
	void BuyShield()
	{
		if(SaveManager.GetMancareCuleasa() >= shopPrices[1])
		{
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[1]);
			SaveManager.ModifyShieldBy(1);
			UpdateShop();
		}
	}

	void BuyStartMagnet()
	{
		if(SaveManager.GetMancareCuleasa() >= shopPrices[1])
		{
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[1]);
			SaveManager.ModifyStartMagnetBy(1);
			UpdateShop();
		}
	}
	void BuyRevive()
	{
		if(SaveManager.GetMancareCuleasa() >= shopPrices[3] && SaveManager.GetRevive() < 5)
		{
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[3]);
			SaveManager.ModifyReviveBy(1);
			UpdateShop();
		}
	}
	
	void BuyBata1()
	{
		if (SaveManager.GetBata1() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[4])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[4]);
				SaveManager.SetBata1();
				bstate[1].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata1Status("1");
				priceb[1].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetBata1Equiped() == 0) 
			{
				SaveManager.SetBata1Equiped();
				for(int i = 1; i < 8; i++)
				{
					if((bstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						bstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						bataStatus[i]("1");
					}
				}
				bstate[1].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetBata1Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetBataUnequip();
				bstate[1].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata1Status("1");
				UpdateShop();
			}
		}
	}

	void BuyBata2()
	{
		if (SaveManager.GetBata2() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[5])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[5]);
				SaveManager.SetBata2();
				bstate[2].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata2Status("1");
				priceb[2].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetBata2Equiped() == 0) 
			{
				SaveManager.SetBata2Equiped();
				for(int i = 1; i < 8; i++)
				{
					if((bstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						bstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						bataStatus[i]("1");
					}
				}
				bstate[2].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetBata2Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetBataUnequip();
				bstate[2].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata2Status("1");
				UpdateShop();
			}
		}

	}

	void BuyBata3()
	{
		if (SaveManager.GetBata3() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[6])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[6]);
				SaveManager.SetBata3();
				bstate[3].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata3Status("1");
				priceb[3].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetBata3Equiped() == 0) 
			{
				SaveManager.SetBata3Equiped();
				for(int i = 1; i < 8; i++)
				{
					if((bstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						bstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						bataStatus[i]("1");
					}
				}
				bstate[3].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetBata3Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetBataUnequip();
				bstate[3].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata3Status("1");
				UpdateShop();
			}
		}
		
	}

	void BuyBata4()
	{
		if (SaveManager.GetBata4() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[7])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[7]);
				SaveManager.SetBata4();
				bstate[4].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata4Status("1");
				priceb[4].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetBata4Equiped() == 0) 
			{
				SaveManager.SetBata4Equiped();
				for(int i = 1; i < 8; i++)
				{
					if((bstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						bstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						bataStatus[i]("1");
					}
				}
				bstate[4].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetBata4Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetBataUnequip();
				bstate[4].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata4Status("1");
				UpdateShop();
			}
		}
		
	}

	void BuyBata5()
	{
		if (SaveManager.GetBata5() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[8])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[8]);
				SaveManager.SetBata5();
				bstate[5].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata5Status("1");
				priceb[5].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetBata5Equiped() == 0) 
			{
				SaveManager.SetBata5Equiped();
				for(int i = 1; i < 8; i++)
				{
					if((bstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						bstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						bataStatus[i]("1");
					}
				}
				bstate[5].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetBata5Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetBataUnequip();
				bstate[5].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata5Status("1");
				UpdateShop();
			}
		}
		
	}

	void BuyBata6()
	{
		if (SaveManager.GetBata6() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[9])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[9]);
				SaveManager.SetBata6();
				bstate[6].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata6Status("1");
				priceb[6].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetBata6Equiped() == 0) 
			{
				SaveManager.SetBata6Equiped();
				for(int i = 1; i < 8; i++)
				{
					if((bstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						bstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						bataStatus[i]("1");
					}
				}
				bstate[6].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetBata6Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetBataUnequip();
				bstate[6].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata6Status("1");
				UpdateShop();
			}
		}
		
	}

	void BuyBata7()
	{
		if (SaveManager.GetBata7() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[10])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[10]);
				SaveManager.SetBata7();
				bstate[7].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata7Status("1");
				priceb[7].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetBata7Equiped() == 0) 
			{
				SaveManager.SetBata7Equiped();
				for(int i = 1; i < 8; i++)
				{
					if(bstate[i].GetComponent<SpriteRenderer>().sprite == states[2])
					{
						bstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						bataStatus[i]("1");
					}
				}
				bstate[7].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetBata7Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetBataUnequip();
				bstate[7].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetBata7Status("1");
				UpdateShop();
			}
		}
	}

	void BuyHat1()
	{
		if (SaveManager.GetHat1() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[16])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[16]);
				SaveManager.SetHat1();
				hstate[1].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat1Status("1");
				priceh[1].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetHat1Equiped() == 0) 
			{
				SaveManager.SetHat1Equiped();
				for(int i = 1; i < 10; i++)
				{
					if((hstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						hstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						hatStatus[i]("1");
					}
				}
				hstate[1].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetHat1Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetHatUnequiped();
				hstate[1].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat1Status("1");
				UpdateShop();
			}
		}
	}
	
	void BuyHat2()
	{
		if (SaveManager.GetHat2() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[17])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[17]);
				SaveManager.SetHat2();
				hstate[2].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat2Status("1");
				priceh[2].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetHat2Equiped() == 0) 
			{
				SaveManager.SetHat2Equiped();
				for(int i = 1; i < 10; i++)
				{
					if((hstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						hstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						hatStatus[i]("1");
					}
				}
				hstate[2].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetHat2Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetHatUnequiped();
				hstate[2].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat2Status("1");
				UpdateShop();
			}
		}
		
	}
	
	void BuyHat3()
	{
		if (SaveManager.GetHat3() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[18])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[18]);
				SaveManager.SetHat3();
				hstate[3].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat3Status("1");
				priceh[3].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetHat3Equiped() == 0) 
			{
				SaveManager.SetHat3Equiped();
				for(int i = 1; i < 10; i++)
				{
					if((hstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						hstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						hatStatus[i]("1");
					}
				}
				hstate[3].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetHat3Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetHatUnequiped();
				hstate[3].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat3Status("1");
				UpdateShop();
			}
		}
		
	}
	
	void BuyHat4()
	{
		if (SaveManager.GetHat4() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[19])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[19]);
				SaveManager.SetHat4();
				hstate[4].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat4Status("1");
				priceh[4].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetHat4Equiped() == 0) 
			{
				SaveManager.SetHat4Equiped();
				for(int i = 1; i < 10; i++)
				{
					if((hstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						hstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						hatStatus[i]("1");
					}
				}
				hstate[4].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetHat4Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetHatUnequiped();
				hstate[4].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat4Status("1");
				UpdateShop();
			}
		}
		
	}
	
	void BuyHat5()
	{
		if (SaveManager.GetHat5() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[20])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[20]);
				SaveManager.SetHat5();
				hstate[5].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat5Status("1");
				priceh[5].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetHat5Equiped() == 0) 
			{
				SaveManager.SetHat5Equiped();
				for(int i = 1; i < 10; i++)
				{
					if((hstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						hstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						hatStatus[i]("1");
					}
				}
				hstate[5].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetHat5Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetHatUnequiped();
				hstate[5].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat5Status("1");
				UpdateShop();
			}
		}
		
	}
	
	void BuyHat6()
	{
		if (SaveManager.GetHat6() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[21])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[21]);
				SaveManager.SetHat6();
				hstate[6].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat6Status("1");
				priceh[6].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetHat6Equiped() == 0) 
			{
				SaveManager.SetHat6Equiped();
				for(int i = 1; i < 10; i++)
				{
					if((hstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						hstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						hatStatus[i]("1");
					}
				}
				hstate[6].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetHat6Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetHatUnequiped();
				hstate[6].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat6Status("1");
				UpdateShop();
			}
		}
		
	}
	
	void BuyHat7()
	{
		if (SaveManager.GetHat7() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[22])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[22]);
				SaveManager.SetHat7();
				hstate[7].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat7Status("1");
				priceh[7].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetHat7Equiped() == 0) 
			{
				SaveManager.SetHat7Equiped();
				for(int i = 1; i < 10; i++)
				{
					if(hstate[i].GetComponent<SpriteRenderer>().sprite == states[2])
					{
						hstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						hatStatus[i]("1");
					}
				}
				hstate[7].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetHat7Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetHatUnequiped();
				hstate[7].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat7Status("1");
				UpdateShop();
			}
		}
	}
	
	void BuyHat8()
	{
		if (SaveManager.GetHat8() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[23])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[23]);
				SaveManager.SetHat8();
				hstate[8].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat8Status("1");
				priceh[8].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetHat8Equiped() == 0) 
			{
				SaveManager.SetHat8Equiped();
				for(int i = 1; i < 10; i++)
				{
					if((hstate[i].GetComponent<SpriteRenderer>().sprite)==states[2]){
						hstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						hatStatus[i]("1");
					}
				}
				hstate[8].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetHat8Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetHatUnequiped();
				hstate[8].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat8Status("1");
				UpdateShop();
			}
		}
		
	}
	
	void BuyHat9()
	{
		if (SaveManager.GetHat9() == 0)
		{
			if(SaveManager.GetMancareCuleasa() >= shopPrices[24])
			{
				SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - shopPrices[24]);
				SaveManager.SetHat9();
				hstate[9].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat9Status("1");
				priceh[9].GetComponent<TextMesh>().text = "sold";
				UpdateShop();
			}
		}
		else
		{
			if (SaveManager.GetHat9Equiped() == 0) 
			{
				SaveManager.SetHat9Equiped();
				for(int i = 1; i < 10; i++)
				{
					if(hstate[i].GetComponent<SpriteRenderer>().sprite == states[2])
					{
						hstate[i].GetComponent<SpriteRenderer>().sprite = states[1];
						hatStatus[i]("1");
					}
				}
				hstate[9].GetComponent<SpriteRenderer>().sprite = states[2];
				SaveManager.SetHat9Status("2");
				UpdateShop();
			}
			else 
			{
				SaveManager.SetHatUnequiped();
				hstate[9].GetComponent<SpriteRenderer>().sprite = states[1];
				SaveManager.SetHat9Status("1");
				UpdateShop();
			}
		}
	}

	void BuyMagnet()
	{
		int price = (int)(shopPrices[11]*Mathf.Pow(2,SaveManager.GetMagnet()));
		if(SaveManager.GetMancareCuleasa() >= price && SaveManager.GetMagnet() < 5)
		{
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - price);
			SaveManager.ModifyMagnetBy(1);
			UpdateShop();
		}
	}
	
	void BuyDurationShield()
	{
		int price = (int)(shopPrices[12]*Mathf.Pow(2,SaveManager.GetDurationShield()));
		if(SaveManager.GetMancareCuleasa() >= price && SaveManager.GetDurationShield() < 5)
		{
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - price);
			SaveManager.ModifyDurationShieldBy(1);
			UpdateShop();
		}
	}
	
	void BuyDistanceBird()
	{
		int price = (int)(shopPrices[13]*Mathf.Pow(2,SaveManager.GetDistanceBird()));
		if(SaveManager.GetMancareCuleasa() >= price && SaveManager.GetDistanceBird() < 5)
		{
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - price);
			SaveManager.ModifyDistanceBirdBy(1);
			UpdateShop();
		}
	}
	
	void BuyMultiplier()
	{
		int price = (int)(shopPrices[14]*Mathf.Pow(2,SaveManager.GetMultiplier()));
		if(SaveManager.GetMancareCuleasa() >= price && SaveManager.GetMultiplier() < 5)
		{
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - price);
			SaveManager.ModifyMultiplierBy(1);
			UpdateShop();
		}
	}	
	
	void BuyBigEgg()
	{
		int price = (int)(shopPrices[15]*Mathf.Pow(2,SaveManager.GetBigEgg()));
		if(SaveManager.GetMancareCuleasa() >= price && SaveManager.GetBigEgg() < 5)
		{
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa() - price);
			SaveManager.ModifyBigEggBy(1);
			UpdateShop();
		}
	}
	

	public void ButtonDown (Transform button)
	{
		if(button.name == "Back" || button.name == "bback" || button.name == "main")
			button.GetComponent<SpriteRenderer>().sprite = rockSprite[1];

		button.transform.localScale *= 0.8f;
		audio.Play();
	}
	public void ButtonUp (Transform button)
	{
		button.transform.localScale *= 1.25f;
		
		switch(button.name)
		{
		case "BuySpeed":
			BuySpeed();
			break;
		case "BuyShield":
			BuyShield();
			break;
		case "BuyStartMagnet":
			BuyStartMagnet();
			break;
		case "BuyRevive":
			BuyRevive();
			break;
		case "BuyBata1":
			BuyBata1();
			break;
		case "BuyBata2":
			BuyBata2();
			break;
		case "BuyBata3":
			BuyBata3();
			break;
		case "BuyBata4":
			BuyBata4();
			break;
		case "BuyBata5":
			BuyBata5();
			break;
		case "BuyBata6":
			BuyBata6();
			break;
		case "BuyBata7":
			BuyBata7();
			break;
		case "BuyHat1":
			BuyHat1();
			break;
		case "BuyHat2":
			BuyHat2();
			break;
		case "BuyHat3":
			BuyHat3();
			break;
		case "BuyHat4":
			BuyHat4();
			break;
		case "BuyHat5":
			BuyHat5();
			break;
		case "BuyHat6":
			BuyHat6();
			break;
		case "BuyHat7":
			BuyHat7();
			break;
		case "BuyHat8":
			BuyHat8();
			break;
		case "BuyHat9":
			BuyHat9();
			break;
		case "BuyMagnet":
			BuyMagnet();
			break;
		case "BuyDurationShield":
			BuyDurationShield();
			break;
		case "BuyDistanceBird":
			BuyDistanceBird();
			break;
		case "BuyMultiplier":
			BuyMultiplier();
			break;
		case "BuyBigEgg":
			BuyBigEgg();
			break;
		case "Aestethics":
			costume();
			break;
		case "bate":
			HUDScript.EnableDisable(shopElements[1], false);
			HUDScript.EnableDisable(shopElements[4], true);
			break;
		case "hats":
			HUDScript.EnableDisable(shopElements[1], false);
			HUDScript.EnableDisable(shopElements[5], true);
			break;
		case "Consumables":
			consumabile();
			break;
		case "Upgradables":
			upgrade();
			break;
		case "Back":
			goback();
			break;
		case "bback":
			goUp ();
			break;
		case "main":
			Application.LoadLevel("main_menu");
			break;
		case "Inapp":
			HUDScript.EnableDisable(shopElements[0], false);
			HUDScript.EnableDisable(shopElements[6], true);
			break;
		case "iapbuyR":
#if UNITY_ANDROID
			{
				Handheld.StartActivityIndicator();
			}
#endif
			break;
		case "iapbuyNS":
#if UNITY_ANDROID
			{
				Handheld.StartActivityIndicator();
			}
#endif
			break;
		case "iapbuy1":
#if UNITY_ANDROID
			{
				Handheld.StartActivityIndicator();
			}
#endif
			break;
		case "iapbuy2":
#if UNITY_ANDROID
			{
				Handheld.StartActivityIndicator();
			}
#endif
			break;
		case "iapbuy3":
#if UNITY_ANDROID
			{
				Handheld.StartActivityIndicator();
			}
#endif
			break;
		case "iapbuy4":
#if UNITY_ANDROID
			{
				Handheld.StartActivityIndicator();
			}
#endif
			break;
		case "iapbuy5":
#if UNITY_ANDROID
			{
				Handheld.StartActivityIndicator();
			}
#endif
			break;
		}
	}

	void GetClicks()
	{
		if (Input.GetMouseButtonDown(0))	 
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit, Mathf.Infinity, mask))
			{
				button = hit.transform;
				ButtonDown(button);
			}
			else button = null;
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if(button == null) return;			
			ButtonUp(button);
		}
	}

	private void costume(){
		HUDScript.EnableDisable(shopElements[0], false);
		HUDScript.EnableDisable(shopElements[1], true);
	}

	public void		consumabile(){
		HUDScript.EnableDisable(shopElements[0], false);
		HUDScript.EnableDisable(shopElements[2], true);
	}
	
	private void upgrade(){
		HUDScript.EnableDisable(shopElements[0], false);
		HUDScript.EnableDisable(shopElements[3], true);
	}


	private void goback(){
		HUDScript.EnableDisable(shopElements[0], true);
		HUDScript.EnableDisable(shopElements[1], false);
		HUDScript.EnableDisable(shopElements[2], false);
		HUDScript.EnableDisable(shopElements[3], false);
		HUDScript.EnableDisable(shopElements[6], false);
	}
	private void goUp(){
		HUDScript.EnableDisable (shopElements [1], true);
		HUDScript.EnableDisable (shopElements [4], false);
		HUDScript.EnableDisable (shopElements [5], false);
	}
}
