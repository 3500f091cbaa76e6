/*
 * Lists three plate kinds: basic, star-earned and social.
 */
using UnityEngine;

public enum LicensePlateEnum { Basic, Stars, Social }
