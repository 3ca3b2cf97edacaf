// Shows the procedure (div of class "procedure") with the given id and hides the others.
function ShowOnly(id) {
    var procedures = document.getElementsByClassName("procedure");
    for (var i = 0; i < procedures.length; i++) {
        procedures[i].style.display = (procedures[i].id == id) ? "block" : "none";
    }
}
