// Tab strip of the framework pages; tabStyle, selectedTabStyle, hoveredTabStyle and hiddenID come from the page.

// Keeps the index of the clicked tab and posts the form back
function TabStrip_TabClicked(index, tab)
{
	var hidden = document.getElementById(hiddenID);
	hidden.value = index;
	hidden.form.submit();
}

function HoverTab(tab)
{
	if(tab.className != selectedTabStyle && hoveredTabStyle != '')
		tab.className = hoveredTabStyle;
}

function DefaultTab(tab)
{
	if(tab.className != selectedTabStyle)
		tab.className = tabStyle;
}
