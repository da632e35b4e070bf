/*
 * Implementers provide a gallery browse call and raise imageLoadedEvent with a string.
 */
using System;

public interface IPhotoPicker
{
	event Action<string> imageLoadedEvent;
	void BrowseGallery();
}
