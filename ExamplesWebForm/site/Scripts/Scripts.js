// Makes the element fill the window below its top
function ResizeElement(id)
{
	var element = document.getElementById(id);
	if(element == null)
		return;

	var height = document.documentElement.clientHeight - element.getBoundingClientRect().top - 4;
	if(height > 0)
		element.style.height = height + "px";
}
