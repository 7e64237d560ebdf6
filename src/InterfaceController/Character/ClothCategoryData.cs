/*
 * Clothing categories numbered from 1 (underwear) to 16 (hat), with no zero value.
 */
using LitJson;

public enum ClothMainData
{
	//Cloth
	underwear = 1,
	upper_body = 2,
	lower_body = 3,
	set = 4,
	coat = 5,
	shoe = 6,
	socks = 7,
	bag = 8,
	ear = 9,
	neck = 10,
	hand = 11,
	waist = 12,
	hair = 13,
	hair_accessories = 14,
	face = 15,
	hat = 16
}
