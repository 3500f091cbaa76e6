/*
 * Lists four display states for the Facebook icon: icon, loading, hidden and crash.
 */
using UnityEngine;

public enum FaceBookIconBehaviourType { FACEBOOK_ICON, LOADING, HIDE, CRASH }
