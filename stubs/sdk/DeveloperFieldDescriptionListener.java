// Stands in for the FIT SDK file DeveloperFieldDescriptionListener.java.
