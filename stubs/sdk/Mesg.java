// Stands in for the FIT SDK file Mesg.java.
